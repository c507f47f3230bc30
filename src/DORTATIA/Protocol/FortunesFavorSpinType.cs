/*
 * Spin kinds for Fortune's Favor; Fusion (zero) is the only one.
 */
namespace DORTATIA.Protocol {
    public enum FortunesFavorSpinType {
        Fusion,
    }
}
