namespace DORTATIA.Config {
    /// <summary>
    /// Marks a config entry kind (heroes, enemies, skills, relics) that can be looked up by search.
    /// </summary>
    public interface IDataSearchable {
    }
}
