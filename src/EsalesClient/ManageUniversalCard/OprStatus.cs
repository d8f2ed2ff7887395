/*
 * Defines three card-operation codes numbered 1 to 3, so the default value 0 matches none of them.
 */
namespace EsalesClient.ManageUniversalCard
{
    public enum OprStatus
    {
        OprOpenCard = 1,
        OprDisableCard = 2,
        OprAbleCard = 3
    }
}
