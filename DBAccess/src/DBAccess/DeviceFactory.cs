/*
 * Builds the device object for one controller by picking a plug-in assembly from the controller's
 * type code and creating that assembly's device class through reflection. Each group of related
 * codes maps to one assembly and class. An unknown code throws, so callers only get an object for
 * codes listed here.
 */
using System;
using System.Reflection;

namespace DBAccess
{
    /// <summary>
    /// 仪表工厂类
    /// </summary>
    public class DeviceFactory
    { 
        /// <summary>
        /// 根据控制器信息生成控制器类
        /// </summary>
        /// <param name="info">控制器信息</param>
        /// <returns>控制器类</returns>
        public static Device.Meter CreateControler(Model.Meter.DeviceInfo info)
        {
            Device.Meter c = null;
            // The array becomes the constructor arguments, so each target class needs a
            // constructor that accepts a single DeviceInfo.
            object[] parm = new object[] { info };
            // Several case labels share one body, so all codes in a group get the same
            // implementation class.
            switch (info.viewModMeterInfo.RecInfoName)
            {
                case "R1000":
                case "C1000":
                case "F1000":
                    // The assembly is loaded by its display name from the application's probe
                    // path, and the type name is matched ignoring case.
                    c = (Device.Meter)Assembly.Load("CSeries1000").CreateInstance("CSeries1000.S1000", true, BindingFlags.Default, null,
                        parm, null, null);
                    break;
                case "C3000":
                case "R3100":
                case "R4100":
                case "R4500":
                    c = (Device.Meter)Assembly.Load("CSeriesC3000").CreateInstance("CSeriesC3000.C3000", true, BindingFlags.Default, null,
                     parm, null, null);
                    break;

                case "C3900":
                case "E6500":
                case "U6-200":
                case "U6-2001":
                case "AR3000":
                case "AR4000":
                case "F1000E":
                case "C1000E":
                case "R1000E":
                case "AR3500":
                case "AR4500":
                case "AR3100":
                case "AR4100":
                case "CPR3000":
                case "CPR4000":
                case "C3100":
                case "C4100":
                case "C3200":
                case "C4200":
                case "CPC3200":
                case "CPC4200":
                case "C3500":
                case "AR6000":
                case "C6000":
                case "AR60001":
                case "C60001":
                case "CPC3500":
                case "C3600":
                case "mR3300":
                case "mR4300":
                case "mR3600":
                case "mR4600":
                    c = (Device.Meter)Assembly.Load("CSeriesC3000E").CreateInstance("CSeriesC3000E.C3000E", true, BindingFlags.Default, null,
                    parm, null, null);
                    break;

                case "R3000":
                case "R4000":
                case "mR3000":
                case "mR4000":
                    c = (Device.Meter)Assembly.Load("CSeriesR3000").CreateInstance("CSeriesR3000.R3000", true, BindingFlags.Default, null,
                          parm, null, null);
                    break;

                case "R5000":
                case "mR5000":
                    c = (Device.Meter)Assembly.Load("CSeriesR5000").CreateInstance("CSeriesR5000.R5000", true, BindingFlags.Default, null,
                           parm, null, null);

                    break;

                case "mL1500":
                case "mR1500":
                case "mC1500":
                case "mF1500":
                    c = (Device.Meter)Assembly.Load("CSeriesmL1500").CreateInstance("CSeriesmL1500.mL1500", true, BindingFlags.Default, null,
                        parm, null, null);
                    break;

                default:
                    // The message shows MeterName, not the RecInfoName code that the switch
                    // tested.
                    throw new Exception("无法识别的仪表型号代码：" + info.viewModMeterInfo.MeterName);
            }
            // Assembly.CreateInstance returns null when the type name is not found, so c can be
            // null here even for a listed code.
            return c;
        }
    }
}
