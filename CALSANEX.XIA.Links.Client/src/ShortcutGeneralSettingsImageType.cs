/*
 * Names three kinds of shortcut target, directory, file or web, explicitly numbered 0 to 2.
 */
namespace CALSANEX.XIA.Links.Client {
    
    public enum ShortcutGeneralSettingsImageType {
        DirectoryShortcut=0,
        FileShortcut=1,
        WebShortcut=2
    }
}
