using System.Collections;
using DORTATIA.Config;


/// <summary>
/// This class is used to package up something that can provide its own battle mechanics when a battle starts.
/// For example, an opponent might have a skill that buffs ally attack, or removes the player's defenses, or
/// the player might use a consumable Scroll that does something special for the battle. We wrap those up as
/// a package and provide them to the battle controller as package for it to enable or invoke.
/// </summary>
public class ConsumableBattleMechanic
{
	public ConsumableBattleMechanic(SkillEffect e, AbstractSkill s)
	{
		effect = e;
		source = s;
	}

	public AbstractSkill source;
	public SkillEffect   effect;
}

/// <summary>
/// Walks a skill's effects, skipping those SkillEffectActive rejects unless unfiltered is set.
/// GetEnumerator returns this same object, so two loops over one instance share position until
/// Reset.
/// </summary>
public class ActiveSkillEnum : IEnumerator, IEnumerable
{
	public AbstractSkill _skill;
	bool                 _unfiltered;
	int                  position = -1;
	
    public ActiveSkillEnum(AbstractSkill s, bool unfiltered = false) {
		_skill = s; 
		_unfiltered = unfiltered;
	}
   
    IEnumerator IEnumerable.GetEnumerator() {
        return this;
    }

	object IEnumerator.Current {		
		get { return Current; }
	}

    public bool MoveNext() {
		do {
			// Advances past inactive effects. Once position reaches Count, MoveNext reports false.
			position++;
		} while (position < _skill.skillDesc.SkillEffects.Count && (!_skill.SkillEffectActive(_skill.skillDesc.SkillEffects[position]) && !_unfiltered));
		return (position < _skill.skillDesc.SkillEffects.Count);
    }

    public void Reset(){ position = -1; }

	public SkillEffect Current {
		get {
			try {
				return _skill.skillDesc.SkillEffects[position];
			} catch (System.IndexOutOfRangeException) {
				throw new System.InvalidOperationException();
			}
		}
	}
}
