/*
 * Linked account platforms numbered from 1, so zero names no member.
 */
namespace DORTATIA.Protocol.Auth {
    public enum LinkedAccountType {
        GameCenter = 1,
        GooglePlay = 2,
        Facebook = 3,
    }
}
