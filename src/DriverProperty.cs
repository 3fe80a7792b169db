/*
 * Creates the editing controls and summaries for this driver's settings, and reads its display
 * name and maker name. NewGUI maps a group key to a new control, then gives it this driver's APIs
 * and the group key. GetPropertySummary reuses NewGUI for two summary keys and asks the new
 * control for its summary. Both name lookups read the same resource table, whose name comes from
 * this class's namespace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Text;


namespace BradeVel.Drivers.ROCDH485
{
    /// <summary>
    /// ドライバプロパティクラス
    /// </summary>
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DriverProperty()
        {

        }

        /// <summary>
        /// ドライバコントロールを生成する
        /// </summary>
        /// <param name="DriverID">ドライバID</param>
        /// <param name="Group">グループ名</param>
        /// <returns>入出力ドライバコントロールインタフェース</returns>
        public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(uint DriverID, string Group)
        {
            // Stays null when Group is none of the five keys; the match is exact and
            // case-sensitive.
            BradeVel.BaseClasses.EditDriver.IDriverControl iGUI = null;

            if (Group == "guiportsio")
            {
                iGUI = new BradeVel.Drivers.ROCDH485.PortSIOControl();
            }
            else if (Group == "guimachinesio")
            {
                iGUI = new BradeVel.Drivers.ROCDH485.MachineSIOControl();
            }
            else if (Group == "guibitdevice")
            {
                // The three device groups all share one control type, so each is told apart only
                // by the Group value set below.
                iGUI = new BradeVel.Drivers.ROCDH485.DeviceControl();
            }
            else if (Group == "guiworddevice")
            {
                iGUI = new BradeVel.Drivers.ROCDH485.DeviceControl();
            }
            else if (Group == "guidsystemdevice")
            {
                iGUI = new BradeVel.Drivers.ROCDH485.DeviceControl();
            }

            // Unknown groups leave here, so the casts below only run on a control that was
            // actually created; a control that is not a DriverControl would throw
            // InvalidCastException there.
            if (iGUI == null)
            {
                return null;
            }

            ((BradeVel.BaseClasses.EditDriver.DriverControl)iGUI).DriverAPIs = DriverAPIs(DriverID);

            ((BradeVel.BaseClasses.EditDriver.DriverControl)iGUI).Group = Group;

            return iGUI;
        }
        public override uint InQuiry(uint DriverID, string Key)
        {
            return base.InQuiry(DriverID, Key);
        }

        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            BradeVel.BaseClasses.EditDriver.DriverControl iGUI = null;

            // Each call builds a fresh control only to read its summary: "[node,summary]" uses the
            // machine serial control and "[sio,summary]" uses the port serial control.
            switch (strKey)
            {
                case "[node,summary]":
                    {
                        iGUI = NewGUI(DriverID, "guimachinesio") as BradeVel.BaseClasses.EditDriver.DriverControl;
                    }
                    break;
                case "[sio,summary]":
                    {
                        iGUI = NewGUI(DriverID, "guiportsio") as BradeVel.BaseClasses.EditDriver.DriverControl;
                    }
                    break;
            }
            // Covers every other key, and the case where NewGUI returned no control.
            if (iGUI == null)
            {
                return null;
            }
            return iGUI.GetSummary();
        }
        public override object GetPropertyName(uint DriverID)
        {
            // For namespace BradeVel.Drivers.ROCDH485 the base name is
            // "BradeVel.Drivers.ROCDH485.String", looked up in this assembly; GetString returns
            // null if the "Name" entry is absent.
            string KeyForGetName = String.Format("{0}.String",this.GetType().Namespace);
            ResourceManager rm = new ResourceManager(KeyForGetName, Assembly.GetExecutingAssembly());
            return rm.GetString("Name");
        }

        public override object GetPropertyMakerName(uint DriverID)
        {
            string KeyForGetMakerName = String.Format("{0}.String", this.GetType().Namespace);
            // Uses the same resource table as GetPropertyName, read here under the "MakerName"
            // key.
            ResourceManager rm = new ResourceManager(KeyForGetMakerName, Assembly.GetExecutingAssembly());
            return rm.GetString("MakerName");			

        }

    }
}
