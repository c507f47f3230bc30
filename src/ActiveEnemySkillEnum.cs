/*
 * Steps through one enemy skill's effects, skipping those the skill reports inactive unless built
 * unfiltered. GetEnumerator returns this same object, so all passes share one position and a new
 * pass needs Reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ActiveEnemySkillEnum : System.Collections.IEnumerator, System.Collections.IEnumerable {
	public BattleEnemySkill _skill;
	bool _unfiltered;

	public ActiveEnemySkillEnum(BattleEnemySkill s, bool unfiltered = false) {
		_skill = s;
		_unfiltered = unfiltered;
	}

	int position = -1;

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		return this;
	}

	object System.Collections.IEnumerator.Current {
		get {
			return Current;
		}
	}

	public bool MoveNext() {
		// With _unfiltered set, the loop stops after one step, so every effect is yielded.
		do {
			position++;
		} while(position < _skill.skill.SkillEffects.Count && !_skill.SkillEffectActive(_skill.skill.SkillEffects[position]) && !_unfiltered);

		return (position <_skill.skill.SkillEffects.Count);
	}
	
	public void Reset() {
		position = -1;
	}
	
	public DORTATIA.Config.SkillEffect Current {
		get {
			try {
				return _skill.skill.SkillEffects[position];
			} catch (System.IndexOutOfRangeException) {
				throw new System.InvalidOperationException();
			}
		}
	}
}
