/*
 * Distinguishes two kinds of requirement, file or registry, with the fixed numeric values 0 and 1.
 */
namespace CALSANEX.XIA.Links.Client {
    
    public enum ShortcutClientRequirementGeneralSettingsImageType {
        FileRequirement=0,
        RegistryRequirement=1
    }
}
