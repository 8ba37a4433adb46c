/*
 * Lists three startup modes; with no explicit values they number 0 to 2, so Connect is the
 * default.
 */
namespace CALSANEX.XIA.Links.Client {
    public enum StartupFormMode {
        Connect,
        ForceManualConnection,
        Refresh
    }
}
