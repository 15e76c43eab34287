/*
 * Drives ControlBase.SendURLData through the process-wide SelectedEquipmentManager list, covering
 * no selection, a port with no listener, and a live HTTP listener. Each test sets the shared list
 * itself before it sends, because the singleton keeps whatever the previous test left there.
 */
using ControllerLib;
using ProtocalLibComomon;
using SI.ControllerMode.Equipment;
using Singleton;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ControllerLib.Tests
{
    public class SendTests
    {
        private readonly ControlBase control = NormalSingleton<ControlBase>.Instance;
        private readonly SelectedEquipmentManager manager = NormalSingleton<SelectedEquipmentManager>.Instance;

        /// <summary>
        /// Binding port 0 makes the system pick a free loopback port, which is read back before the
        /// listener is released.
        /// </summary>
        private static string FreeLoopbackAddress()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }

        private void Select(params string[] addresses)
        {
            manager.SelectedEquipmentList = new List<EquipmentInfo>();
            foreach (string address in addresses)
            {
                manager.SelectedEquipmentList.Add(new EquipmentInfo { IpAddress = address });
            }
        }

        [Fact]
        public void NoSelectionIsNotConnectedEquipment()
        {
            // A null list and an empty list both give NotConnectedEquipment.
            manager.SelectedEquipmentList = null;
            Assert.Equal(PackageResult.NotConnectedEquipment, control.SendURLData("{}", control.GetGamamUrl()));
            Select();
            Assert.Equal(PackageResult.NotConnectedEquipment, control.SendURLData("{}", control.GetGamamUrl()));
        }

        [Fact]
        public void NothingListeningIsConnectTimeOut()
        {
            Select(FreeLoopbackAddress());
            // Nothing accepts on this port, so the connection is refused quickly, and that refusal
            // is reported as ConnectTimeOut.
            Assert.Equal(PackageResult.ConnectTimeOut, control.SendURLData("{}", control.GetGamamUrl()));
        }

        [Fact]
        public void FirstSelectedControllerReceivesThePut()
        {
            string address = FreeLoopbackAddress();
            ProcessStartInfo start = new ProcessStartInfo("dotnet");
            // The child program is run with dotnet from the test output folder, so
            // ControllerStandIn.dll must be copied there.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ControllerStandIn.dll"));
            start.ArgumentList.Add(address);
            start.RedirectStandardOutput = true;
            using (Process standIn = Process.Start(start))
            {
                try
                {
                    // Waiting for this line makes sure the listener has started before the PUT is
                    // sent.
                    Assert.Equal("listening on " + address, standIn.StandardOutput.ReadLine());
                    // The second address has no listener, yet the test expects Success.
                    Select(address, FreeLoopbackAddress());
                    string body = control.GetGainJsonStr(5);
                    Assert.Equal(PackageResult.Success, control.SendURLData(body, control.GetEDEGainEnUrl()));
                    // The child prints the method, path and body, so this line confirms that a PUT
                    // carried both unchanged.
                    Assert.Equal("PUT " + control.GetEDEGainEnUrl() + " " + body, standIn.StandardOutput.ReadLine());
                }
                finally
                {
                    // The child loops forever, so it is killed even when an assertion fails.
                    standIn.Kill();
                }
            }
        }
    }
}
