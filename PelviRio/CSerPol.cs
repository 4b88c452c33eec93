/*
 * Lists the machine's serial ports by three separate routes: the .NET port-name list, the WMI
 * MSSerial_PortName class in root\WMI, and the Win32_SerialPort class. The first two only write
 * what they find to debug or console output and return true. The third gathers one pipe-separated
 * description string per port and hands the collection back to the caller. The methods share no
 * state and can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.Diagnostics;

namespace PelviRio
{
    /// <summary>
    /// Every member is static and keeps nothing between calls.
    /// </summary>
    public static class CSerPol
    {
        /// <summary>
        /// Each name from GetPortNames is indexed at positions 0 and 1, so a name shorter than two
        /// characters would throw. Output goes through Debug.WriteLine, which only runs in builds
        /// with DEBUG defined. The result is true whenever no exception occurs.
        /// </summary>
        public static bool GetPNames()
        {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                System.Diagnostics.Debug.WriteLine("USB Device " + port[1] + " to Serial Port " + port[0] + String.Concat(port[1]) + ")");
            }

            return true;
        }

        public static bool GetPortnames()
        {
            try
            {
                using (ManagementObjectSearcher searcher =
                new ManagementObjectSearcher("root\\WMI",
                "SELECT * FROM MSSerial_PortName"))
                using (ManagementObjectCollection queryObjs = searcher.Get())
                foreach (ManagementObject queryObj in queryObjs)
                {
                    Console.WriteLine("-----------------------------------");
                    Console.WriteLine("MSSerial_PortName instance");
                    Console.WriteLine("-----------------------------------");
                    Console.WriteLine("InstanceName: {0}", queryObj["InstanceName"]);

                    Console.WriteLine("-----------------------------------");
                    Console.WriteLine("MSSerial_PortName instance");
                    Console.WriteLine("-----------------------------------");
                    Console.WriteLine("PortName: {0}", queryObj["PortName"]);

                    // The USB test is a case-sensitive substring match on the instance name, so
                    // lowercase "usb" would not count. Only ManagementException is caught below,
                    // so a null InstanceName makes ToString throw a NullReferenceException that
                    // escapes to the caller.
                    if (queryObj["InstanceName"].ToString().Contains("USB"))
                    {
                        Console.WriteLine(queryObj["PortName"] + " is a USB to SERIAL adapter/converter");
                    }
                    // Each result object is disposed as soon as its lines are written, in addition
                    // to the collection's own disposal at the end of the using block.
                    queryObj.Dispose();
                }
            }
            catch (ManagementException e)
            {
                // After a WMI error the method still returns true, so the return value does not
                // tell the caller whether the query succeeded.
                MessageBox.Show("An error occurred while querying for WMI data: " + e.Message);
            }

            return true;
        }


        public static StringCollection GetSerialPortsCollection()
        {
            // These holders are reassigned on every pass through the loop, in either the try or
            // the catch, so no value carries over from one port to the next.
            string Caption = "";
            string CreationClassName = "";
            string Description = "";
            string DeviceID = "";
            string ProviderType = "";
            string Status = "";
            string Name = "";
            string SystemName = "";
            string SystemCreationClassName = "";
            string portDesc = "";

            StringCollection retStr = new StringCollection();

            string cimQuery = "SELECT * FROM WIN32_SerialPort";
            // With no namespace given, the query runs against the default root\cimv2 namespace.
            // A failure here is outside every try block, so it reaches the caller instead of
            // showing a message box.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(cimQuery))
            using (ManagementObjectCollection portCollection = searcher.Get())
            foreach (ManagementObject portMgmtObj in portCollection)
            {
                try
                {
                    try
                    {
                        // A property whose value is null makes ToString throw, and a property name
                        // the class lacks makes the indexer throw; either way the catch turns that
                        // field into an empty string.
                        Caption = "Caption:" + portMgmtObj.Properties["Caption"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        Caption = "";
                    }

                    try
                    {
                        CreationClassName = "CreationClassName:" + portMgmtObj.Properties["CreationClassName"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        CreationClassName = "";
                    }

                    try
                    {
                        Description = "Description:" + portMgmtObj.Properties["Description"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        Description = "";
                    }

                    try
                    {
                        DeviceID = "DeviceID:" + portMgmtObj.Properties["DeviceID"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        DeviceID = "";
                    }

                    try
                    {
                        ProviderType = "ProviderType:" + portMgmtObj.Properties["ProviderType"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        ProviderType = "";
                    }

                    try
                    {
                        Status = "Status:" + portMgmtObj.Properties["Status"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        Status = "";
                    }

                    try
                    {
                        Name = "Name:" + portMgmtObj.Properties["Name"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        Name = "";
                    }

                    try
                    {
                        SystemName = "SystemName:" + portMgmtObj.Properties["SystemName"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        SystemName = "";
                    }

                    try
                    {
                        SystemCreationClassName = "SystemCreationClassName:" + portMgmtObj.Properties["SystemCreationClassName"].Value.ToString();
                    }
                    catch (Exception)
                    {
                        SystemCreationClassName = "";
                    }


                    // Empty fields keep their separators, so each entry always has nine fields and
                    // eight pipes. A port with no Status gives two pipes side by side between the
                    // ProviderType and Name parts.
                    portDesc = Caption + "|" + CreationClassName + "|" + Description + "|" + DeviceID + "|" + ProviderType + "|" + Status + "|" + Name + "|" + SystemName + "|" + SystemCreationClassName;

                    retStr.Add(portDesc);
                }
                catch (Exception e)
                {
                    // Any other failure for a port shows its message and drops only that port; the
                    // loop goes on with the next one.
                    MessageBox.Show(e.Message);
                }
            }//end foreach

            // When no serial ports are found, the collection is empty, never null.
            return retStr;
        }// end GetSerialPortsCollection
    }



}
