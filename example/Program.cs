using ControllerLib;
using SI.ControllerMode.Equipment;
using Singleton;
using System;
using System.Collections.Generic;

namespace Example
{
    /// <summary>
    /// Selects one controller per address argument, then sends three settings and prints the
    /// path, the body and the result of each.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            List<EquipmentInfo> selected = new List<EquipmentInfo>();
            foreach (string address in args)
            {
                selected.Add(new EquipmentInfo { IpAddress = address });
            }
            NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentList = selected;

            ControlBase control = NormalSingleton<ControlBase>.Instance;
            Send(control, control.GetABLEnUrl(1), control.GetEnJsonStr(true));
            Send(control, control.GetEDEGainEnUrl(), control.GetGainJsonStr(5));
            Send(control, control.GetGamamUrl(), control.GetGamamJsonStr(new List<ulong> { 1, 2 }));
        }

        private static void Send(ControlBase control, string url, string body)
        {
            Console.WriteLine(url + " " + body + " " + control.SendURLData(body, url));
        }
    }
}
