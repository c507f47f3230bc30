/*
 * Contract for an object that sets itself up from a Data instance by calling Setup.
 */
namespace DORTATIA.Config {
    public interface IConfigSetup {
        void Setup(Data data);
    }
}
