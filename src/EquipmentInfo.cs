namespace SI.ControllerMode.Equipment
{
    public class EquipmentInfo
    {
        /// <summary>
        /// The controller's address, host or host:port.
        /// </summary>
        public string IpAddress { get; set; }
    }
}
