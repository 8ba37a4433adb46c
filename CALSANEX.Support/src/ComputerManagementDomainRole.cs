/*
 * Serializable domain roles valued 0 to 6; serialized data depends on member order.
 */
namespace CALSANEX.Support
{
    [System.Serializable]
    public enum ComputerManagementDomainRole
    {
        StandaloneWorkstation,
        MemberWorkstation,
        StandaloneServer,
        MemberServer,
        BackupDomainController,
        PrimaryDomainController,
        Unknown
    }
}
