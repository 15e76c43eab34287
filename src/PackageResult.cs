/*
 * Result codes that the tests expect back from ControlBase.SendURLData.
 */
namespace ProtocalLibComomon
{
    public enum PackageResult
    {
        Success,
        NotConnectedEquipment,
        ConnectTimeOut
    }
}
