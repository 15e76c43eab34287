using System.Collections.Generic;

namespace SI.ControllerMode.Equipment
{
    public class SelectedEquipmentManager
    {
        /// <summary>
        /// The selected controllers, null until a caller sets it.
        /// </summary>
        public List<EquipmentInfo> SelectedEquipmentList { get; set; }
    }
}
