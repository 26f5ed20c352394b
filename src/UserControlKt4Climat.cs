/*
 * Edits one climate-control channel of a device and moves its settings between the form, the
 * device and an XML project file. The constructor picks the mode table ClimatMode for the device
 * family and fills the sensor lists. SetOutputs must then supply the Output list, because Read,
 * SetXml and the output drop-down handlers look up selected outputs in it by position. Read and
 * SetXml turn stored codes into control selections: the mode id, the output type/device/channel,
 * and schedule values in tenths of a degree. Write and GetXml turn the selections back into those
 * codes. Which bus group box the mode handler leaves visible decides which extra parameter set
 * Read, Write and GetXml process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IproDevice;
using System.Xml;
using System.Globalization;

namespace Multiconfig
{
    public partial class UserControlKt4Climat : UserControl, InterfaceModule
    {
        /// <summary>
        /// Channel index: it is the parameter index in every device call and part of the XML
        /// section name.
        /// </summary>
        private Int32 id;
        bool isKt4;
        /// <summary>
        /// Schedule dialog, created once in the constructor and reused. Its Values table, indexed
        /// by day then hour, is what Write and GetXml send; Clear, Defaults, Read and SetXml fill
        /// it.
        /// </summary>
        FormSheduleTemp Shedule;
        /// <summary>
        /// Maps comboBoxMode positions to the mode codes stored on the device and in XML. Entry
        /// order must match the item order of comboBoxMode, because Write indexes this array with
        /// the combo's SelectedIndex.
        /// </summary>
        private structClimatMode[] ClimatMode;
        private struct structClimatMode
        {
            /// <summary>
            /// Position of the mode in comboBoxMode.
            /// </summary>
            public Int32 pos;
            /// <summary>
            /// Mode code written as the Mode20 parameter and as the XML "mode" value. It can differ
            /// from pos.
            /// </summary>
            public Int32 id;
            public string name;
        }
        /// <summary>
        /// strWrite and strRead head the message boxes shown when Write or Read fails.
        /// </summary>
        public string strWrite { get { return "Передача параметров управления климатом"; } }
        public string strRead { get { return "Считывание параметров управления климатом"; } }
        /// <summary>
        /// Name attribute of this channel's XML section; for example, id 2 gives "Climat 2". SetXml
        /// finds its own section by the same string.
        /// </summary>
        private string strXml { get { return "Climat " + id.ToString(); } }
        /// <summary>
        /// Output list from SetOutputs. Item i of the heat, cold and pump combos is Output[i]. The
        /// field stays null until SetOutputs runs, so Read and SetXml need SetOutputs called first
        /// when an output is stored.
        /// </summary>
        private ClassOutputs[] Output = null;
        /// <summary>
        /// Heating output chosen in comboBoxOutHeat, or null for none. Write and GetXml send its
        /// type, device and channel, or three zeros when it is null. The cold and pump fields below
        /// work the same way for their combos.
        /// </summary>
        private ClassOutputs OutputHeatReadout = null;
        private ClassOutputs OutputColdReadout = null;
        private ClassOutputs OutputPumpReadout = null;

        /// <summary>
        /// Builds the mode table for the device family, adds wireless sensor entries, suppresses
        /// wheel scrolling, hides the cooling controls when useCool is false, and finally resets
        /// every control through Clear.
        /// </summary>
        public UserControlKt4Climat(int id, bool isKt4, bool isLemax, int RfTempCount, bool useCool)
        {
            InitializeComponent();
            Dock = DockStyle.Top;
            // InitializeComponent already put "unused" and relay at positions 0 and 1 of
            // comboBoxMode. The items added here continue at positions 2 and 3, which is why the
            // table's pos values run 0..3.
            if (isLemax)
            {
                // In this family, positions 2 and 3 carry ids 5 and 6, so the stored code differs
                // from the combo index. Picking position 3, for example, writes 6 and makes the
                // mode handler title groupBoxOt "Lemax Prime".
                this.ClimatMode = new structClimatMode[] {
                    new structClimatMode { pos = 0, id = 0, name = "НЕ ИСПОЛЬЗОВАТЬ" },
                    new structClimatMode { pos = 1, id = 1, name = "РЕЛЕ" },
                    new structClimatMode { pos = 2, id = 5, name = "Lemax Clever" },
                    new structClimatMode { pos = 3, id = 6, name = "Lemax Prime" }
                };

                comboBoxMode.Items.AddRange(new object[] { "Lemax Clever", "Lemax Prime" });
                // The boiler maker and model selectors are hidden here. Read and Write still
                // exchange their indexes whenever groupBoxOt is visible, because those methods
                // test the group box, not these combos.
                comboBoxBoilerMfg.Visible = false;
                comboBoxBoilerModel.Visible = false;
                labelBoilerMfg.Visible = false;
                labelBoilerModel.Visible = false;
            }
            else
                if (isKt4)
                {
                    // Here the ids equal the positions. Mode id 2 makes the mode handler show the
                    // OT- group, and id 3 shows the OT+ group.
                    this.ClimatMode = new structClimatMode[] {
                    new structClimatMode { pos = 0, id = 0, name = "НЕ ИСПОЛЬЗОВАТЬ" },
                    new structClimatMode { pos = 1, id = 1, name = "РЕЛЕ" },
                    new structClimatMode { pos = 2, id = 2, name = "OpenTherm -" },
                    new structClimatMode { pos = 3, id = 3, name = "OpenTherm -" }
                };

                    comboBoxMode.Items.AddRange(new object[] { "OpenTherm -", "OpenTherm +" });
                    comboBoxBoilerMfg.Visible = true;
                    comboBoxBoilerModel.Visible = true;
                    labelBoilerMfg.Visible = true;
                    labelBoilerModel.Visible = true;
                }
                else
                {
                    // Only unused and relay exist here. Both fall into the mode handler's last
                    // branch, which hides every bus group, so Read, Write and GetXml skip the bus
                    // parameters for this family.
                    this.ClimatMode = new structClimatMode[] {
                    new structClimatMode { pos = 0, id = 0, name = "НЕ ИСПОЛЬЗОВАТЬ" },
                    new structClimatMode { pos = 1, id = 1, name = "РЕЛЕ" }
                };
                }
            this.isKt4 = isKt4;
            // All bus groups start hidden, and the mode handler shows at most one later. The OT-
            // and E-Bus boxes are moved to the OT+ box's vertical position so that whichever is
            // visible sits in the same place.
            groupBoxOtMinus.Visible = false;
            groupBoxOtMinus.Location = new Point(1, groupBoxOt.Location.Y);
            groupBoxOt.Visible = false;
            groupBoxEbus.Visible = false;
            groupBoxEbus.Location = new Point(1, groupBoxOt.Location.Y);
            
            // Wireless sensors are appended after the three items set in InitializeComponent
            // (unused, wired 1, wired 2). With RfTempCount = 2, wireless sensors 1 and 2 get
            // indices 3 and 4. These indices are the sensor codes written to the device and to
            // XML.
            for (int i = 1; i <= RfTempCount; i++)
            {
                comboBoxSnsMain.Items.Add("Беспроводной датчик " + i.ToString());
                comboBoxSnsOutdoor.Items.Add("Беспроводной датчик " + i.ToString());
                comboBoxSnsWater.Items.Add("Беспроводной датчик " + i.ToString());
            }
            
            this.id = id;

            // Wheel events on these value controls are swallowed by DoNothing_MouseWheel, so
            // scrolling over them doesn't change a setting.
            numericUpDownValue.MouseWheel += DoNothing_MouseWheel;
            comboBoxOutHeat.MouseWheel += DoNothing_MouseWheel;
            comboBoxOutCold.MouseWheel += DoNothing_MouseWheel;
            comboBoxMode.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsMain.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsOutdoor.MouseWheel += DoNothing_MouseWheel;
            comboBoxSnsWater.MouseWheel += DoNothing_MouseWheel;
            comboBoxPumpOut.MouseWheel += DoNothing_MouseWheel;
            comboBoxPumpTime.MouseWheel += DoNothing_MouseWheel;
            numericUpDownHist.MouseWheel += DoNothing_MouseWheel;
            numericUpDownValveTime.MouseWheel += DoNothing_MouseWheel;
            // Without cooling, the cold output, valve settings and smooth-regulation box are only
            // hidden. Write and GetXml still send their current values.
            if (!useCool)
            {
                labelOutCold.Visible = false;
                comboBoxOutCold.Visible = false;
                panelValve.Visible = false;
                checkBoxUsePID.Visible = false;
            }

            // Must exist before Clear runs, because Clear calls Shedule.Clear.
            Shedule = new FormSheduleTemp();

            Clear();
        }
        /// <summary>
        /// Marking the wheel event handled stops the control from applying it. The cast relies on
        /// WinForms passing HandledMouseEventArgs for MouseWheel.
        /// </summary>
        private void DoNothing_MouseWheel(object sender, EventArgs e)
        {
            HandledMouseEventArgs mouse_event = (HandledMouseEventArgs)e;
            mouse_event.Handled = true;
        }
        /// <summary>
        /// Resets everything to an empty state: mode unused, no outputs or sensors, 0 °C target,
        /// 0.5 hysteresis, cleared schedule, zeroed bus values and maker "other". Read calls this
        /// first, so a parameter the device doesn't return keeps these values.
        /// </summary>
        public void Clear()
        {
            // The readouts are cleared directly because setting the output combos below fires no
            // DropDownClosed event that would clear them.
            OutputHeatReadout = null;
            OutputColdReadout = null;
            OutputPumpReadout = null;
            // When the index actually changes, the mode handler runs, disables panelControl and
            // hides the bus groups.
            comboBoxMode.SelectedIndex = 0;
            comboBoxOutHeat.SelectedIndex = 0;
            comboBoxOutCold.SelectedIndex = 0;
            numericUpDownValue.Value = 0;
            panelControl.Enabled = false;
            panelRelay.Enabled = false;
            comboBoxSnsMain.SelectedIndex = 0;
            comboBoxSnsOutdoor.SelectedIndex = 0;
            comboBoxSnsWater.SelectedIndex = 0;
            buttonShedule.Enabled = false;
            checkBoxSchedule.Checked = false;
            numericUpDownHist.Value = (decimal)0.5;
            comboBoxPumpOut.SelectedIndex = 0;
            comboBoxPumpTime.SelectedIndex = 0;
            Shedule.Clear();
            comboBoxOTm_mode.SelectedIndex = 0;
            // Both sliders' ValueChanged handlers keep min ≤ max. Setting min and then max to 0
            // leaves neither handler anything to adjust.
            valueSliderOTm_min.Value = 0;
            valueSliderOTm_max.Value = 0;
            comboBoxOTp_mode.SelectedIndex = 0;
            valueSliderOTp_ch.Value = 0;
            valueSliderOTp_dhw.Value = 0;
            valueSliderOTp_max.Value = 0;
            checkBoxUsePID.Checked = false;
            checkBoxValveEnable.Checked = false;
            numericUpDownValveTime.Value = 1;
            // Fires the maker handler, which rebuilds the model list to its single "other" entry
            // and selects it.
            comboBoxBoilerMfg.SelectedIndex = 0;
        }
        /// <summary>
        /// Factory settings on top of Clear: first wired sensor as main, 22 °C target, pump overrun
        /// item 2, schedule filled with 22 and full modulation caps. It also sets OT+ mode item 3
        /// with heating and hot-water limits of 60 and 45. The mode itself stays unused.
        /// </summary>
        public void Defaults()
        {
            Clear();
            comboBoxSnsMain.SelectedIndex = 1;
            numericUpDownValue.Value = 22;
            comboBoxPumpTime.SelectedIndex = 2;
            numericUpDownHist.Value = (decimal)0.5;
            Shedule.Fill(22); // дефолтное расписание
            valueSliderOTm_max.Value = 100;
            comboBoxOTp_mode.SelectedIndex = 3;
            valueSliderOTp_ch.Value = 60;
            valueSliderOTp_dhw.Value = 45;
            valueSliderOTp_max.Value = 100;
        }
        public void SetBoardRevision(string rev)
        {
        }
        /// <summary>
        /// Loads this channel from the device. Each parameter is fetched with GetParameter and
        /// applied only when data comes back; on any exception it shows a message and returns
        /// false, and controls already set keep their new values.
        /// </summary>
        public bool Read(Device dev)
        {
            bool result = true;
            byte[] val;
            // type, device and channel are reused by the heat, cold and pump blocks below.
            ClassOutputs.OutType type = ClassOutputs.OutType.Wired;
            int device = 0;
            int channel = 0;

            Clear();

            try
            {
                // The device stores the mode id, so it is mapped back to a combo position through
                // ClimatMode, and an unknown id leaves "unused". Setting SelectedIndex runs the
                // mode handler, which decides which bus group is visible for the checks at the end
                // of this method.
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.Mode20)) != null)
                {
                    foreach (structClimatMode Climat in ClimatMode)
                    {
                        if (Climat.id == val[0])
                        {
                            comboBoxMode.SelectedIndex = Climat.pos;
                            break;
                        }
                    }
                }
                // Three-byte layout: output type, device number, channel.
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeat)) != null)
                {
                    type = (ClassOutputs.OutType)val[0];
                    device = val[1];
                    channel = val[2];
                }
                else
                {
                    // Single-index layout: wired outputs first, then wireless, then groups, with 0
                    // for none. With OutWrCount 8 and OutRfCount 4, for example, 3 gives wired 3,
                    // 10 gives wireless 2 and 13 gives group 1. The channel comes from a separate
                    // parameter.
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeat_10)) != null)
                    {
                        //Plan_v10
                        if (val[0] == 0)
                        {
                            device = 0;
                        }
                        else if (val[0] <= dev.OutWrCount)
                        {
                            type = ClassOutputs.OutType.Wired;
                            device = val[0];
                        }
                        else if (val[0] <= dev.OutWrCount + dev.OutRfCount)
                        {
                            type = ClassOutputs.OutType.Wireless;
                            device = val[0] - dev.OutWrCount;
                        }
                        else
                        {
                            type = ClassOutputs.OutType.Group;
                            device = val[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeatChannel_10)) != null)
                    {
                        channel = val[0];
                    }
                }
                // Device 0 means no output. Otherwise a key object is searched for in Output with
                // Equals; on a match, its index is selected and the list's own object is kept. If
                // several entries match, the last one wins. With no match, the readout keeps the
                // key object and the combo keeps its cleared selection.
                if (device == 0)
                {
                    comboBoxOutHeat.SelectedIndex = 0;
                }
                else
                {
                    OutputHeatReadout = new ClassOutputs(device, channel, type, "");
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputHeatReadout))
                        {
                            comboBoxOutHeat.SelectedIndex = i;
                            OutputHeatReadout = Output[i];
                        }
                    }
                }

                // Reset so that a missing cold output is not taken from the heating values read
                // above.
                device = 0;
                // The cold output uses the same two layouts as the heating output.
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputCold)) != null)
                {
                    type = (ClassOutputs.OutType)val[0];
                    device = val[1];
                    channel = val[2];
                }
                else
                {
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputCold_10)) != null)
                    {
                        //Plan_v10
                        if (val[0] == 0)
                        {
                            device = 0;
                        }
                        else if (val[0] <= dev.OutWrCount)
                        {
                            type = ClassOutputs.OutType.Wired;
                            device = val[0];
                        }
                        else if (val[0] <= dev.OutWrCount + dev.OutRfCount)
                        {
                            type =ClassOutputs.OutType.Wireless;
                            device = val[0] - dev.OutWrCount;
                        }
                        else
                        {
                            type = ClassOutputs.OutType.Group;
                            device = val[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputColdChannel_10)) != null)
                    {
                        channel = val[0];
                    }
                }
                if (device == 0)
                {
                    comboBoxOutCold.SelectedIndex = 0;
                }
                else
                {
                    OutputColdReadout = new ClassOutputs(device, channel, type, "");
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputColdReadout))
                        {
                            comboBoxOutCold.SelectedIndex = i;
                            OutputColdReadout = Output[i];
                        }
                    }
                }
                // The sensor code is the combo index. Setting it runs the duplicate check, which
                // may reset it to 0 and show a message.
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorMain)) != null)
                {
                    comboBoxSnsMain.SelectedIndex = val[0];
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorOutdoor)) != null)
                {
                    comboBoxSnsOutdoor.SelectedIndex = val[0];
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorWater)) != null)
                {
                    comboBoxSnsWater.SelectedIndex = val[0];
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.PlanValue)) != null)
                {
                    // Four-byte float in BitConverter's machine byte order.
                    numericUpDownValue.Value = (decimal)BitConverter.ToSingle(val, 0);
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.Histeresis)) != null)
                {
                    // A hysteresis of 0 on the device marks smooth regulation. The box is checked
                    // and the field shows 0.5, because 0 lies below the field's minimum of 0.1.
                    float histeresis = BitConverter.ToSingle(val, 0);
                    if (histeresis == 0)
                    {
                        histeresis = 0.5f;
                        checkBoxUsePID.Checked = true;
                    }
                    else
                        checkBoxUsePID.Checked = false;
                    numericUpDownHist.Value = (decimal)histeresis;
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.ValveTime)) != null)
                {
                    // Unsigned 16-bit seconds, where 0 means the valve is off. The field shows 30
                    // then, since 0 is below its minimum of 1. Checking the valve box also forces
                    // smooth regulation through its handler.
                    int valTime = BitConverter.ToUInt16(val, 0);
                    if (valTime == 0)
                    {
                        valTime = 30;
                        checkBoxValveEnable.Checked = false;
                    }
                    else
                        checkBoxValveEnable.Checked = true;
                    numericUpDownValveTime.Value = valTime;
                }
                // The pump output is decoded the same way as the heating and cooling outputs.
                device = 0;
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOut)) != null)
                {
                    type = (ClassOutputs.OutType)val[0];
                    device = val[1];
                    channel = val[2];
                }
                else
                {
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOut_10)) != null)
                    {
                        //Plan_v10
                        if (val[0] == 0)
                        {
                            device = 0;
                        }
                        else if (val[0] <= dev.OutWrCount)
                        {
                            type = ClassOutputs.OutType.Wired;
                            device = val[0];
                        }
                        else if (val[0] <= dev.OutWrCount + dev.OutRfCount)
                        {
                            type = ClassOutputs.OutType.Wireless;
                            device = val[0] - dev.OutWrCount;
                        }
                        else
                        {
                            type = ClassOutputs.OutType.Group;
                            device = val[0] - (dev.OutWrCount + dev.OutRfCount);
                        }
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOutChannel_10)) != null)
                    {
                        channel = val[0];
                    }
                }
                if (device == 0)
                {
                    comboBoxPumpOut.SelectedIndex = 0;
                }
                else
                {
                    OutputPumpReadout = new ClassOutputs(device, channel, type, "");
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputPumpReadout))
                        {
                            comboBoxPumpOut.SelectedIndex = i;
                            OutputPumpReadout = Output[i];
                        }
                    }
                }
                // Item index: 0 is the immediate-off entry, and item n is n minutes.
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.DelayPump)) != null)
                {
                    comboBoxPumpTime.SelectedIndex = val[0];
                }
                if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.TimeSchEn)) != null)
                {
                    // Any nonzero byte enables the schedule.
                    checkBoxSchedule.Checked = val[0] == 0 ? false : true;
                }
                // Hourly format: one parameter per hour, with the hour passed as the extra index
                // byte. The reply starts with the hour and then holds seven Int16 values, one per
                // day, in tenths of a degree; for example, 225 becomes 22.5.
                for (int i = 0; i < 24; i++)
                {
                    val = dev.GetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.TimeSchv10, 7, new byte[] { (byte)i });
                    if (val != null)
                    {
                        for (int j = 0; j < 7; j++)
                        {
                            // Offset 1 + 2 * j skips the leading hour byte; day j gets the value
                            // for the hour named by val[0].
                            decimal temper = (decimal)BitConverter.ToInt16(val, 1 + 2 * j) / 10;
                            Shedule.Set(j, val[0], temper);
                        }
                    }
                }
                // The v1v3 protocol also answers per-day tables under parameter 32. They are read
                // after the hourly ones, so where both answer, these values overwrite them.
                if (dev.ProtocolVersion == Device.ProtocolType.v1v3)
                {
                    for (int d = 0; d < 7; d++)
                    {
                        if ((val = dev.GetParameter(Device.ParameterGroup.PLAN, d, id, 32, 24, null)) != null)
                        {
                            for (int h = 0; h < 24; h++)
                            {
                                decimal temper = (decimal)BitConverter.ToInt16(val, 1 + 2 * h) / 10;
                                // The first reply byte is taken as the day, followed by 24 Int16
                                // tenths, one per hour.
                                Shedule.Set(val[0], h, temper);
                            }
                        }
                    }
                }
                
                // Only the bus group that the mode handler made visible for the mode just read is
                // loaded. Both groups live in PLAN_OT_MIN but use different parameter codes.
                if (groupBoxOtMinus.Visible)
                {
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Minval_v13x)) != null)
                    {
                        valueSliderOTm_min.Value = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Maxval_v13x)) != null)
                    {
                        valueSliderOTm_max.Value = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Mode_v13x)) != null)
                    {
                        comboBoxOTm_mode.SelectedIndex = val[0];
                    }
                }
                else if (groupBoxOt.Visible)
                {
                    // OT+ (and both modes that reuse groupBoxOt): modulation cap, mode, hot-water
                    // and heating limits, then boiler maker and model.
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.ModMax)) != null)
                    {
                        valueSliderOTp_max.Value = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.Mode)) != null)
                    {
                        comboBoxOTp_mode.SelectedIndex = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.MaxDhw)) != null)
                    {
                        valueSliderOTp_dhw.Value = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.MaxCh)) != null)
                    {
                        valueSliderOTp_ch.Value = val[0];
                    }
                    // The maker must come before the model: setting the maker rebuilds the model
                    // list and selects item 0, which would override a model set earlier.
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.BoilerMfg)) != null)
                    {
                        comboBoxBoilerMfg.SelectedIndex = val[0];
                    }
                    if ((val = dev.GetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.BoilerModel)) != null)
                    {
                        comboBoxBoilerModel.SelectedIndex = val[0];
                    }
                }
            }
            catch (Exception e)
            {
                // The message holds the strRead heading, a failure line and the exception text.
                MessageBox.Show(strRead + "\r\nЧтение закончилось неудачно\r\n" + e.Message);
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Sends the channel in a fixed order: mode, on switch, outputs, sensors, target,
        /// hysteresis, valve, emergency flag, the v1v3 timeout, pump, schedule and bus settings. An
        /// exception stops the sequence, shows a message and returns false; parameters sent before
        /// it stay on the device. Only the output writes look at SetParameter's result, to choose a
        /// format.
        /// </summary>
        public bool Write(Device dev)
        {
            List<byte> parValue;
            bool result = true;
            try
            {
                // Sends the ClimatMode id for the selected position; for example, position 2 in
                // the first family sends 5.
                parValue = new List<byte> { (byte)ClimatMode[comboBoxMode.SelectedIndex].id };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.Mode20, parValue.ToArray());
                // The local on/off flag is sent as 1 on every write.
                parValue = new List<byte> { 1 }; // ВКЛ
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OnOffLocal, parValue.ToArray());

                parValue = new List<byte>();
                // A null readout becomes three zero bytes: type 0, device 0, channel 0, which Read
                // decodes as no output.
                if (OutputHeatReadout == null)
                    parValue.AddRange(new byte[3]);
                else
                {
                    parValue.Add((byte)OutputHeatReadout.Type);
                    parValue.Add((byte)OutputHeatReadout.Device);
                    parValue.Add((byte)OutputHeatReadout.Channel);
                }
                // Tries the three-byte layout first. If SetParameter returns false, it falls back
                // to the index-plus-channel pair. The index is the device itself for type byte 0,
                // device + OutWrCount for 1, and device + OutWrCount + OutRfCount otherwise.
                // Wireless 2 with 8 wired outputs therefore gives 10, the reverse of Read's
                // decoding.
                if (!dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeat, parValue.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeat_10, new byte[1] { parValue[0] == 0 ? parValue[1] : parValue[0] == 1 ? (byte)(parValue[1] + dev.OutWrCount) : (byte)(parValue[1] + (dev.OutWrCount + dev.OutRfCount)) });
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputHeatChannel_10, new byte[1] { parValue[2] });
                }

                parValue = new List<byte>();
                if (OutputColdReadout == null)
                    parValue.AddRange(new byte[3]);
                else
                {
                    parValue.Add((byte)OutputColdReadout.Type);
                    parValue.Add((byte)OutputColdReadout.Device);
                    parValue.Add((byte)OutputColdReadout.Channel);
                }
                if (!dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputCold, parValue.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputCold_10, new byte[1] { parValue[0] == 0 ? parValue[1] : parValue[0] == 1 ? (byte)(parValue[1] + dev.OutWrCount) : (byte)(parValue[1] + (dev.OutWrCount + dev.OutRfCount)) });
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OutputColdChannel_10, new byte[1] { parValue[2] });
                }

                // The combo indices go out as sensor codes.
                parValue = new List<byte> { (byte)comboBoxSnsMain.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorMain, parValue.ToArray());
                parValue = new List<byte> { (byte)comboBoxSnsOutdoor.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorOutdoor, parValue.ToArray());
                parValue = new List<byte> { (byte)comboBoxSnsWater.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.SensorWater, parValue.ToArray());
                // The target temperature is sent as a four-byte float.
                parValue = new List<byte>(BitConverter.GetBytes((float)numericUpDownValue.Value));
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.PlanValue, parValue.ToArray());
                // Smooth regulation sends hysteresis 0, which Read and SetXml turn back into the
                // checked box.
                parValue = new List<byte>(BitConverter.GetBytes((float)(checkBoxUsePID.Checked ? 0 : numericUpDownHist.Value)));
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.Histeresis, parValue.ToArray());
                // Valve off sends 0. Valve on sends the seconds from the field, 1..60.
                parValue = new List<byte>(BitConverter.GetBytes((UInt16)(checkBoxValveEnable.Checked ? numericUpDownValveTime.Value : 0)));
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.ValveTime, parValue.ToArray());
                // The emergency flag is sent as 0.
                parValue = new List<byte> { 0 }; // не аварийный
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OnOffEmergency, parValue.ToArray());
                // Only the v1v3 protocol receives the timeout parameter, set to the float 999.
                if (dev.ProtocolVersion == Device.ProtocolType.v1v3)
                {
                    parValue = new List<byte>(BitConverter.GetBytes((float)999));
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.TemperTimeout, parValue.ToArray());
                }
                // The pump output goes out in the same two layouts as heating and cooling.
                parValue = new List<byte>();
                if (OutputPumpReadout == null)
                    parValue.AddRange(new byte[3]);
                else
                {
                    parValue.Add((byte)OutputPumpReadout.Type);
                    parValue.Add((byte)OutputPumpReadout.Device);
                    parValue.Add((byte)OutputPumpReadout.Channel);
                }
                if (!dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOut, parValue.ToArray()))
                {
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOut_10, new byte[1] { parValue[0] == 0 ? parValue[1] : parValue[0] == 1 ? (byte)(parValue[1] + dev.OutWrCount) : (byte)(parValue[1] + (dev.OutWrCount + dev.OutRfCount)) });
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.OtherPumpOutChannel_10, new byte[1] { parValue[2] });
                }
                // The delay combo index goes out directly; item n means n minutes.
                parValue = new List<byte> { (byte)comboBoxPumpTime.SelectedIndex };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.DelayPump, parValue.ToArray());
                parValue = new List<byte> { (byte)(checkBoxSchedule.Checked ? 1 : 0) };
                dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.TimeSchEn, parValue.ToArray());
                // One parameter per hour: the hour byte followed by seven Int16 values for days
                // 0..6, in tenths of a degree. The cast truncates, so 21.55 becomes 215 and reads
                // back as 21.5.
                for (int h = 0; h < 24; h++)
                {
                    parValue = new List<byte> { (byte)h };
                    for (int d = 0; d < 7; d++)
                        parValue.AddRange(BitConverter.GetBytes((Int16)(Shedule.Values[d, h] * 10)));
                    dev.SetParameter(Device.ParameterGroup.PLAN, 0, id, (int)ParPlanClimat.TimeSchv10, 7, parValue.ToArray());
                }
                // v1v3 additionally gets per-day tables of 24 hourly Int16 tenths. Here the day
                // goes in the index argument d rather than in the payload.
                if (dev.ProtocolVersion == Device.ProtocolType.v1v3)
                {
                    for (int d = 0; d < 7; d++)
                    {
                        parValue = new List<byte>();
                        for (int h = 0; h < 24; h++)
                            parValue.AddRange(BitConverter.GetBytes((Int16)(Shedule.Values[d, h] * 10)));
                        dev.SetParameter(Device.ParameterGroup.PLAN, d, id, 32, 24, parValue.ToArray());
                    }
                }

                // Only the visible group's parameters are sent. Slider values are cast to byte,
                // which drops any fraction.
                if (groupBoxOtMinus.Visible)
                {
                    parValue = new List<byte> { (byte)valueSliderOTm_min.Value };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Minval_v13x, parValue.ToArray());
                    parValue = new List<byte> { (byte)valueSliderOTm_max.Value };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Maxval_v13x, parValue.ToArray());
                    parValue = new List<byte> { (byte)comboBoxOTm_mode.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtmMode.Mode_v13x, parValue.ToArray());
                }
                else if (groupBoxOt.Visible)
                {
                    parValue = new List<byte> { (byte)valueSliderOTp_max.Value };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.ModMax, parValue.ToArray());
                    parValue = new List<byte> { (byte)comboBoxOTp_mode.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.Mode, parValue.ToArray());
                    parValue = new List<byte> { (byte)valueSliderOTp_dhw.Value };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.MaxDhw, parValue.ToArray());
                    parValue = new List<byte> { (byte)valueSliderOTp_ch.Value };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.MaxCh, parValue.ToArray());
                    // Maker and model go out as positions in the lists built by the maker handler.
                    parValue = new List<byte> { (byte)comboBoxBoilerMfg.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.BoilerMfg, parValue.ToArray());
                    parValue = new List<byte> { (byte)comboBoxBoilerModel.SelectedIndex };
                    dev.SetParameter(Device.ParameterGroup.PLAN_OT_MIN, 0, id, (int)ParPlanOtpMode.BoilerModel, parValue.ToArray());
                }
            }
            catch (Exception e)
            {
                // The message holds the strWrite heading, a failure line and the exception text.
                MessageBox.Show(strWrite + "\r\nЗапись закончилась неудачно\r\n" + e.Message);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Writes the channel as nested "section" and "param" elements in this order: base
        /// settings, an OT- or OT+ subsection chosen by visible group, output, output-cold, pump
        /// with its own output subsection, and shedule with "en" and a temp table. SetXml expects
        /// the same structure.
        /// </summary>
        public void GetXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, strXml);
            // The mode id is stored rather than the combo position, matching the Mode20 device
            // parameter.
            xml.WriteParam(writer, "param", "mode", ClimatMode[comboBoxMode.SelectedIndex].id.ToString());
            xml.WriteParam(writer, "param", "sensorMain", comboBoxSnsMain.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "sensorOutdoor", comboBoxSnsOutdoor.SelectedIndex.ToString());
            xml.WriteParam(writer, "param", "sensorWater", comboBoxSnsWater.SelectedIndex.ToString());
            // "0.0" formats with the current culture and may produce a comma, which SetXml
            // converts before parsing.
            xml.WriteParam(writer, "param", "value", numericUpDownValue.Value.ToString("0.0"));
            // Smooth regulation is written as hysteresis "0", the same convention Write uses for
            // the device.
            xml.WriteParam(writer, "param", "histeresis", checkBoxUsePID.Checked ? "0" : numericUpDownHist.Value.ToString("0.0"));
            // Valve off is written as "0", and valve on as the seconds from the field.
            xml.WriteParam(writer, "param", "valveTime", checkBoxValveEnable.Checked ? numericUpDownValveTime.Value.ToString() : "0");

            // At most one bus subsection is written, chosen by the same visibility tests used by
            // Read and Write.
            if (groupBoxOtMinus.Visible)
            {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", null, "OT-");
                xml.WriteParam(writer, "param", "mode", comboBoxOTm_mode.SelectedIndex.ToString());
                xml.WriteParam(writer, "param", "mod_min", valueSliderOTm_min.Value.ToString("0"));
                xml.WriteParam(writer, "param", "mod_max", valueSliderOTm_max.Value.ToString("0"));
                writer.WriteEndElement();
            }
            else if (groupBoxOt.Visible)
            {
                writer.WriteStartElement("section");
                writer.WriteAttributeString("name", null, "OT+");
                xml.WriteParam(writer, "param", "mode", comboBoxOTp_mode.SelectedIndex.ToString());
                xml.WriteParam(writer, "param", "mod_max", valueSliderOTp_max.Value.ToString("0"));
                xml.WriteParam(writer, "param", "dhw", valueSliderOTp_dhw.Value.ToString("0"));
                xml.WriteParam(writer, "param", "max_ch", valueSliderOTp_ch.Value.ToString("0"));
                xml.WriteParam(writer, "param", "boiler_mfg", comboBoxBoilerMfg.SelectedIndex.ToString());
                xml.WriteParam(writer, "param", "boiler_model", comboBoxBoilerModel.SelectedIndex.ToString());
                writer.WriteEndElement();
            }

            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "output");
            // A null readout is written as zeros, which SetXml reads back as no output.
            if (OutputHeatReadout == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputHeatReadout.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputHeatReadout.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputHeatReadout.Channel.ToString());
            }
            writer.WriteEndElement(); // output
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "output-cold");
            if (OutputColdReadout == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputColdReadout.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputColdReadout.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputColdReadout.Channel.ToString());
            }
            writer.WriteEndElement(); // output-cold
            // The pump section nests its own "output" section. SetXml finds it by looking relative
            // to the pump node, not to the channel section.
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "pump");
            xml.WriteParam(writer, "param", "delay", comboBoxPumpTime.SelectedIndex.ToString());
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "output");
            if (OutputPumpReadout == null)
            {
                xml.WriteParam(writer, "param", "type", "0");
                xml.WriteParam(writer, "param", "device", "0");
                xml.WriteParam(writer, "param", "channel", "0");
            }
            else
            {
                xml.WriteParam(writer, "param", "type", ((int)OutputPumpReadout.Type).ToString());
                xml.WriteParam(writer, "param", "device", OutputPumpReadout.Device.ToString());
                xml.WriteParam(writer, "param", "channel", OutputPumpReadout.Channel.ToString());
            }
            writer.WriteEndElement(); // output
            writer.WriteEndElement(); // pump
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "shedule");
            xml.WriteParam(writer, "param", "en", checkBoxSchedule.Checked ? "1" : "0");
            writer.WriteStartElement("section");
            writer.WriteAttributeString("name", null, "temp");
            // h counts days 0..6 and m counts hours 0..23. Names are "t-<day>-<hour>", so "t-2-13"
            // is day 2 at hour 13, and values use "#0.0".
            for (int h = 0; h < 7; h++)
            {
                for (int m = 0; m < 24; m++)
                {
                    xml.WriteParam(writer, "param", "t-" + h.ToString() + "-" + m.ToString(), Shedule.Values[h, m].ToString("#0.0"));
                }
            }
            writer.WriteEndElement(); // temp
            writer.WriteEndElement(); // shedule
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads the channel from its XML section without calling Clear, so a missing optional
        /// subsection leaves the current values. Only valveTime is tested for a null ReadParam
        /// result; every other value is parsed directly, and a parse failure throws to the caller.
        /// </summary>
        public void SetXml(XmlNode sectionNode)
        {
            // Narrows the node to this channel's own section, named by strXml.
            sectionNode = sectionNode.SelectSingleNode("section[@name=\"" + strXml + "\"]");
            XmlNode node;
            decimal dataValue;
            string tmpName;
            // The file holds the mode id. Matching it against ClimatMode gives the position; an id
            // this family lacks leaves the selection unchanged.
            foreach (structClimatMode item in ClimatMode)
            {
                if (item.id == int.Parse(xml.ReadParam(sectionNode, "mode")))
                {
                    comboBoxMode.SelectedIndex = item.pos;
                    break;
                }
            }
            // Setting the sensor indices runs the duplicate check, which can reset a clashing
            // sensor to 0 with a message.
            comboBoxSnsMain.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorMain"));
            comboBoxSnsOutdoor.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorOutdoor"));
            comboBoxSnsWater.SelectedIndex = int.Parse(xml.ReadParam(sectionNode, "sensorWater"));
            // Replacing commas lets the invariant parse accept either separator; "22,5" and "22.5"
            // both give 22.5.
            numericUpDownValue.Value = decimal.Parse(xml.ReadParam(sectionNode, "value").Replace(',', '.'), CultureInfo.InvariantCulture);
            dataValue = decimal.Parse(xml.ReadParam(sectionNode, "histeresis").Replace(',', '.'), CultureInfo.InvariantCulture);
            // Hysteresis 0 means smooth regulation, and the field then shows 0.5, as in Read.
            if (dataValue == 0)
            {
                checkBoxUsePID.Checked = true;
                dataValue = (decimal)0.5;
            }
            else
            {
                checkBoxUsePID.Checked = false;
            }
            numericUpDownHist.Value = dataValue;
            // An absent valveTime leaves the valve off and the field at 30; a value of 0 does the
            // same.
            if ((tmpName = xml.ReadParam(sectionNode, "valveTime")) != null)
            {
                dataValue = int.Parse(tmpName);
                if (dataValue == 0)
                {
                    checkBoxValveEnable.Checked = false;
                    dataValue = 30;
                }
                else
                {
                    checkBoxValveEnable.Checked = true;
                }
                numericUpDownValveTime.Value = dataValue;
            }
            else
            {
                checkBoxValveEnable.Checked = false;
                numericUpDownValveTime.Value = 30;
            }
            // Both bus subsections are loaded if present, whatever the mode. Which one Write later
            // sends depends on the visible group.
            node = xml.GetNode(sectionNode, "OT-");
            if (node != null)
            {
                comboBoxOTm_mode.SelectedIndex = int.Parse(xml.ReadParam(node, "mode"));
                valueSliderOTm_min.Value = int.Parse(xml.ReadParam(node, "mod_min"));
                valueSliderOTm_max.Value = int.Parse(xml.ReadParam(node, "mod_max"));
            }
            node = xml.GetNode(sectionNode, "OT+");
            if (node != null)
            {
                comboBoxOTp_mode.SelectedIndex = int.Parse(xml.ReadParam(node, "mode"));
                valueSliderOTp_max.Value = int.Parse(xml.ReadParam(node, "mod_max"));
                valueSliderOTp_dhw.Value = int.Parse(xml.ReadParam(node, "dhw"));
                valueSliderOTp_ch.Value = int.Parse(xml.ReadParam(node, "max_ch"));
                // The maker is set before the model because the maker handler rebuilds the model
                // list and resets it to 0.
                comboBoxBoilerMfg.SelectedIndex = int.Parse(xml.ReadParam(node, "boiler_mfg"));
                comboBoxBoilerModel.SelectedIndex = int.Parse(xml.ReadParam(node, "boiler_model"));
            }

            // ВЫХОД
            node = xml.GetNode(sectionNode, "output");
            // The "output" section is used without a null check.
            ClassOutputs.OutType OutType = (ClassOutputs.OutType)int.Parse(xml.ReadParam(node, "type"));
            int OutDevice = int.Parse(xml.ReadParam(node, "device"));
            int OutChannel = int.Parse(xml.ReadParam(node, "channel"));
            // Device 0 clears the heating output. Otherwise the matching Output entry is selected
            // as in Read, and a match also enables panelAdj.
            if (OutDevice == 0)
            {
                comboBoxOutHeat.SelectedIndex = 0;
                OutputHeatReadout = null;
            }
            else
            {
                OutputHeatReadout = new ClassOutputs(OutDevice, OutChannel, OutType, "");
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Equals(OutputHeatReadout))
                    {
                        comboBoxOutHeat.SelectedIndex = i;
                        OutputHeatReadout = Output[i];
                        panelAdj.Enabled = true; // Детектим наличие выхода для водяного пола
                    }
                }
            }

            // ВЫХОД ОХЛАЖДЕНИЯ
            node = xml.GetNode(sectionNode, "output-cold");
            // The output-cold section is optional. Without it, the cold output keeps its current
            // selection.
            if (node != null)
            {
                OutType = (ClassOutputs.OutType)int.Parse(xml.ReadParam(node, "type"));
                OutDevice = int.Parse(xml.ReadParam(node, "device"));
                OutChannel = int.Parse(xml.ReadParam(node, "channel"));
                if (OutDevice == 0)
                {
                    comboBoxOutCold.SelectedIndex = 0;
                    OutputColdReadout = null;
                }
                else
                {
                    OutputColdReadout = new ClassOutputs(OutDevice, OutChannel, OutType, "");
                    for (int i = 0; i < Output.Length; i++)
                    {
                        if (Output[i].Equals(OutputColdReadout))
                        {
                            comboBoxOutCold.SelectedIndex = i;
                            OutputColdReadout = Output[i];
                            panelAdj.Enabled = true; // Детектим наличие выхода для водяного пола
                        }
                    }
                }
            }

            // НАСОС
            node = xml.GetNode(sectionNode, "pump");
            // Delay item index, as in Read.
            comboBoxPumpTime.SelectedIndex = int.Parse(xml.ReadParam(node, "delay"));
            node = xml.GetNode(node, "output");
            OutType = (ClassOutputs.OutType)int.Parse(xml.ReadParam(node, "type"));
            OutDevice = int.Parse(xml.ReadParam(node, "device"));
            OutChannel = int.Parse(xml.ReadParam(node, "channel"));
            if (OutDevice == 0)
            {
                comboBoxPumpOut.SelectedIndex = 0;
                OutputPumpReadout = null;
            }
            else
            {
                OutputPumpReadout = new ClassOutputs(OutDevice, OutChannel, OutType, "");
                for (int i = 0; i < Output.Length; i++)
                {
                    if (Output[i].Equals(OutputPumpReadout))
                    {
                        comboBoxPumpOut.SelectedIndex = i;
                        OutputPumpReadout = Output[i];
                    }
                }
            }

            node = xml.GetNode(sectionNode, "shedule");
            // Only the text "1" enables the schedule.
            checkBoxSchedule.Checked = xml.ReadParam(node, "en") == "1";
            node = xml.GetNode(node, "temp");
            // temp[day, hour] is filled from "t-day-hour" entries. SetTable then receives the
            // whole 7×24 table.
            decimal[,] temp = new decimal[7, 24];
            for (int h = 0; h < 7; h++)
                for (int m = 0; m < 24; m++)
                {
                    tmpName = xml.ReadParam(node, "t-" + h.ToString() + "-" + m.ToString());
                    temp[h, m] = decimal.Parse(tmpName.Replace(',', '.'), CultureInfo.InvariantCulture);
                }
            Shedule.SetTable(temp);
        }
        /// <summary>
        /// Returns null; this control contributes no outputs of its own.
        /// </summary>
        public List<ClassOutputs> GetOutputs()
        {
            return null;
        }
        /// <summary>
        /// Rebuilds the heat, cold and pump lists from outputs, reselects the entries Equal to the
        /// current readouts (index 0 otherwise) and stores the list. It then runs the three
        /// drop-down handlers so the readouts point into the new list and dependent controls are
        /// enabled. Those handlers treat entry 0 as "no output".
        /// </summary>
        public void SetOutputs(ClassOutputs[] outputs)
        {
            int selectHeat = 0;
            int selectCold = 0;
            int selectPump = 0;
            comboBoxOutHeat.Items.Clear();
            comboBoxOutCold.Items.Clear();
            comboBoxPumpOut.Items.Clear();
            for (int i = 0; i < outputs.Length; i++)
            {
                comboBoxOutHeat.Items.Add(outputs[i].Name);
                comboBoxOutCold.Items.Add(outputs[i].Name);
                comboBoxPumpOut.Items.Add(outputs[i].Name);
                if (outputs[i].Equals(OutputHeatReadout))
                    selectHeat = i;
                if (outputs[i].Equals(OutputColdReadout))
                    selectCold = i;
                if (outputs[i].Equals(OutputPumpReadout))
                    selectPump = i;
            }
            comboBoxOutHeat.SelectedIndex = selectHeat;
            comboBoxOutCold.SelectedIndex = selectCold;
            comboBoxPumpOut.SelectedIndex = selectPump;
            // Output must be stored before the handler calls below, because they index into it.
            Output = outputs;
            // The handlers ignore sender and e, so passing null is enough.
            comboBoxOut_DropDownClosed(null, null);
            comboBoxOutCold_DropDownClosed(null, null);
            comboBoxPumpOut_DropDownClosed(null, null);
        }

        /// <summary>
        /// Enables the panels for the chosen mode and shows the group box for its mode id. That
        /// visibility later selects which bus parameters Read, Write and GetXml handle.
        /// </summary>
        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "unused". Index 1 is relay, where panelRelay selects the outputs. Higher
            // indices are bus modes, where the relay outputs (and what Write sends for them) are
            // cleared and the rest of the settings stay available.
            if (comboBoxMode.SelectedIndex == 0)
            {
                panelControl.Enabled = false;
                comboBoxOutHeat.SelectedIndex = 0;
                comboBoxOutCold.SelectedIndex = 0;
                comboBoxPumpOut.SelectedIndex = 0;
                OutputHeatReadout = OutputColdReadout = OutputPumpReadout = null;
            }
            else
            {
                panelControl.Enabled = true;
                if (comboBoxMode.SelectedIndex == 1)
                {
                    panelRelay.Enabled = true;
                    if (comboBoxOutHeat.SelectedIndex == 0 && comboBoxOutCold.SelectedIndex == 0) // пусто - нет второго выхода для детекта
                        panelAdj.Enabled = false;
                }
                else
                {
                    panelAdj.Enabled = true;
                    panelRelay.Enabled = false;
                    comboBoxOutHeat.SelectedIndex = 0;
                    comboBoxOutCold.SelectedIndex = 0;
                    OutputHeatReadout = OutputColdReadout = null;
                }
            }
            // The mode id is tested rather than the position, because positions 2 and 3 carry
            // different ids per family. Ids 5 and 6 reuse groupBoxOt with another title, so they
            // use the OT+ parameter set.
            if (ClimatMode[comboBoxMode.SelectedIndex].id == 2)
            {
                groupBoxOtMinus.Visible = true;
                groupBoxOt.Visible = false;
                groupBoxEbus.Visible = false;
            }
            else if (ClimatMode[comboBoxMode.SelectedIndex].id == 3)
            {
                groupBoxOtMinus.Visible = false;
                groupBoxOt.Visible = true;
                groupBoxOt.Text = "Opentherm +";
                groupBoxEbus.Visible = false;
            }
            else if (ClimatMode[comboBoxMode.SelectedIndex].id == 4)
            {
                groupBoxOtMinus.Visible = false;
                groupBoxOt.Visible = false;
                groupBoxEbus.Visible = true;
            }
            else if (ClimatMode[comboBoxMode.SelectedIndex].id == 5)
            {
                groupBoxOtMinus.Visible = false;
                groupBoxOt.Text = "Lemax Clever";
                groupBoxOt.Visible = true;
                groupBoxEbus.Visible = false;
            }
            else if (ClimatMode[comboBoxMode.SelectedIndex].id == 6)
            {
                groupBoxOtMinus.Visible = false;
                groupBoxOt.Text = "Lemax Prime";
                groupBoxOt.Visible = true;
                groupBoxEbus.Visible = false;
            }
            else
            {
                groupBoxOtMinus.Visible = false;
                groupBoxOt.Visible = false;
                groupBoxEbus.Visible = false;
            }
        }

        /// <summary>
        /// Shared by the main, outdoor and water combos: a nonzero sensor may fill only one role.
        /// With main = 1, for example, choosing 1 for outdoor shows the "main" message and resets
        /// outdoor to 0. The reset fires this handler again with index 0, which does nothing.
        /// </summary>
        private void comboBoxSnsMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ctrl = (ComboBox)sender;
            if (ctrl.SelectedIndex != 0)
            {
                // Roles are checked in the order main, outdoor, water, and each test skips the
                // sender's own role.
                if (ctrl != comboBoxSnsMain && ctrl.SelectedIndex == comboBoxSnsMain.SelectedIndex)
                {
                    MessageBox.Show(this, "Датчик \"" + ctrl.Text + "\" уже используется как основной");
                    ctrl.SelectedIndex = 0;
                }
                else if (ctrl != comboBoxSnsOutdoor && ctrl.SelectedIndex == comboBoxSnsOutdoor.SelectedIndex)
                {
                    MessageBox.Show(this, "Датчик \"" + ctrl.Text + "\" уже используется как уличный");
                    ctrl.SelectedIndex = 0;
                }
                else if (ctrl != comboBoxSnsWater && ctrl.SelectedIndex == comboBoxSnsWater.SelectedIndex)
                {
                    MessageBox.Show(this, "Датчик \"" + ctrl.Text + "\" уже используется как датчик теплоносителя");
                    ctrl.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs when the heat drop-down closes and from SetOutputs. Index 0 clears the readout and,
        /// in the unused or relay mode with no cold output, disables panelAdj. Any other index
        /// takes the Output entry at that position and enables panelAdj. The Output check avoids
        /// indexing before SetOutputs has supplied the list.
        /// </summary>
        private void comboBoxOut_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBoxOutHeat.SelectedIndex == 0)
            {
                OutputHeatReadout = null;
                if (comboBoxMode.SelectedIndex < 2 && comboBoxOutCold.SelectedIndex == 0)
                    panelAdj.Enabled = false; // Детектим наличие выхода для водяного пола
            }
            else
                if (Output != null && Output.Length > 0)
                {
                    panelAdj.Enabled = true;
                    OutputHeatReadout = Output[comboBoxOutHeat.SelectedIndex];
                }
        }

        /// <summary>
        /// With the schedule on, the fixed target is locked and the schedule button enabled. The
        /// target is still written by Write and GetXml.
        /// </summary>
        private void checkBoxSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSchedule.Checked)
            {
                numericUpDownValue.Enabled = false;
                buttonShedule.Enabled = true;
            }
            else
            {
                numericUpDownValue.Enabled = true;
                buttonShedule.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the schedule dialog modally. Write and GetXml read Shedule.Values afterwards,
        /// whatever the result.
        /// </summary>
        private void buttonShedule_Click(object sender, EventArgs e)
        {
            if (Shedule.ShowDialog() == DialogResult.OK)
            {

            }

        }
        /// <summary>
        /// Index 0 clears the pump readout and disables the delay list. Any other index takes the
        /// Output entry and enables the list.
        /// </summary>
        private void comboBoxPumpOut_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBoxPumpOut.SelectedIndex == 0)
            {
                OutputPumpReadout = null;
                comboBoxPumpTime.Enabled = false;
            }
            else
                if (Output != null && Output.Length > 0)
                {
                    comboBoxPumpTime.Enabled = true;
                    OutputPumpReadout = Output[comboBoxPumpOut.SelectedIndex];
                }
        }

        /// <summary>
        /// Keeps min ≤ max. Raising min to 70 while max is 50 lifts max to 70, and that change
        /// fires the max handler, which finds nothing to fix.
        /// </summary>
        private void valueSliderOTm_min_ValueChanged(object sender, EventArgs e)
        {
            if (valueSliderOTm_min.Value > valueSliderOTm_max.Value)
            {
                valueSliderOTm_max.Value = valueSliderOTm_min.Value;
            }
        }

        /// <summary>
        /// Mirror of the min handler: lowering max to 20 while min is 40 drops min to 20.
        /// </summary>
        private void valueSliderOTm_max_ValueChanged(object sender, EventArgs e)
        {
            if (valueSliderOTm_max.Value < valueSliderOTm_min.Value)
            {
                valueSliderOTm_min.Value = valueSliderOTm_max.Value;
            }
        }

        /// <summary>
        /// Mirror of the heat handler, applied to the cold output.
        /// </summary>
        private void comboBoxOutCold_DropDownClosed(object sender, EventArgs e)
        {
            if (comboBoxOutCold.SelectedIndex == 0)
            {
                OutputColdReadout = null;
                if (comboBoxMode.SelectedIndex < 2 && comboBoxOutHeat.SelectedIndex == 0)
                    panelAdj.Enabled = false;
            }
            else
                if (Output != null && Output.Length > 0)
                {
                    panelAdj.Enabled = true;
                    OutputColdReadout = Output[comboBoxOutCold.SelectedIndex];
                }
        }

        /// <summary>
        /// Bound to checkBoxUsePID. The hysteresis field is usable only without smooth regulation;
        /// when the box is checked, Write sends 0 instead.
        /// </summary>
        private void checkBoxHeat_CheckedChanged(object sender, EventArgs e)
        {
            labelHisteresis.Enabled = numericUpDownHist.Enabled = !checkBoxUsePID.Checked;
        }

        /// <summary>
        /// Bound to checkBoxValveEnable. The valve time is usable only with the valve on. The valve
        /// forces smooth regulation and locks that box, and the box's own handler then disables the
        /// hysteresis field. Unchecking unlocks the box but leaves it checked.
        /// </summary>
        private void checkBoxCold_CheckedChanged(object sender, EventArgs e)
        {
            labelValveTime.Enabled = numericUpDownValveTime.Enabled = checkBoxValveEnable.Checked;
            if (checkBoxValveEnable.Checked)
            {
                checkBoxUsePID.Enabled = false;
                checkBoxUsePID.Checked = true;
            }
            else
            {
                checkBoxUsePID.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the model list for the chosen maker. Entry 0 is the "other" item, and the
        /// maker's models follow, so a stored model code is a position in this list whose meaning
        /// depends on the maker. It selects entry 0, and the model box stays disabled for maker 0.
        /// </summary>
        private void comboBoxBoilerMfg_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxBoilerModel.Items.Clear();
            comboBoxBoilerModel.Items.Add("Другой");
            switch (comboBoxBoilerMfg.SelectedIndex)
            {
                case 0:
                    break;
                case 1: // Arderia
                    comboBoxBoilerModel.Items.Add("Серия B");
                    comboBoxBoilerModel.Items.Add("Серия D");
                    comboBoxBoilerModel.Items.Add("Серия E");
                    comboBoxBoilerModel.Items.Add("Серия S");
                    break;
                case 2: // Baxi
                    comboBoxBoilerModel.Items.Add("Eco Four");
                    comboBoxBoilerModel.Items.Add("Main Four");
                    comboBoxBoilerModel.Items.Add("Luna 3");
                    comboBoxBoilerModel.Items.Add("Luna 3 Comfort");
                    comboBoxBoilerModel.Items.Add("Ampera");
                    break;
                case 3: // Thermex
                    comboBoxBoilerModel.Items.Add("EuroElite F");
                    break;
                case 4: // Wiessmann
                    break;
                case 5: // Beretta
                    comboBoxBoilerModel.Items.Add("CIAO CSI");
                    break;
            }
            comboBoxBoilerModel.SelectedIndex = 0;
            comboBoxBoilerModel.Enabled = (comboBoxBoilerMfg.SelectedIndex != 0);
        }
    }
}
