/*
 * Pairs a hero definition with an instance id and an XP value. Equality and hashing use only the
 * instance id, so two records with the same id but different hero or XP compare equal and land in
 * the same hash bucket.
 */
using System.Text;

namespace DORTATIA {
public class OwnedHero {
	public string instanceId { get; private set; }
	public Config.Hero hero { get; private set; }
	public int xp { get; private set; }
	
	public OwnedHero(string newInstanceId, DORTATIA.Config.Hero newHero, int newXp) {
		instanceId = newInstanceId;
		hero = newHero;
		xp = newXp;
	}

	public override string ToString() {
		System.Text.StringBuilder sb = new System.Text.StringBuilder("OwnedHero:");
		sb.Append(" instanceId=").Append(instanceId);
		sb.Append(" protoHeroId=").Append(hero.HeroId);
		sb.Append(" xp=").Append(xp);
		return sb.ToString();
	}

	public override bool Equals(object o)  {
		if(object.ReferenceEquals(o, null) || !(o is OwnedHero)) {
			return false;
		}
		
		OwnedHero temp = (OwnedHero)o;
		// String == compares by value, so two separately built records with equal ids count as the
		// same owned hero.
		return instanceId == temp.instanceId;
	}
	
	public override int GetHashCode() {
		return instanceId.GetHashCode();
	}
}

}
