/*
 * The main window builds the settings modules for the chosen model, each on a named tab, and
 * drives them together: reading or writing a device on the chosen serial port, saving and loading
 * one XML file, resetting defaults and updating firmware. Changing the model rebuilds the modules.
 * Changing the port also rebuilds them, but first carries their values across through an in-memory
 * XML copy. One busy flag, set by LockControl and cleared by UnlockControl, keeps device exchanges
 * and firmware updates from overlapping. Firmware work runs on a worker thread and reports back
 * through BeginInvoke, and the status methods marshal calls from other threads onto the window
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using IproDevice;

namespace Multiconfig
{
    /// <summary>
    /// Главное окно: порт, модель устройства, команды и вкладки с модулями настроек
    /// </summary>
    public class FormMain : Form
    {
        internal ComboBox comboBoxPort;
        internal ComboBox comboBoxModel;
        internal Button buttonRead;
        internal Button buttonWrite;
        internal Button buttonOpen;
        internal Button buttonSave;
        internal Button buttonDefaults;
        internal Button buttonUpdateFile;
        internal Button buttonUpdateWeb;
        internal TabControl tabControl;
        internal StatusStrip statusStrip;
        internal ToolStripStatusLabel statusLabel;
        internal ToolStripProgressBar progressBar;

        /// <summary>
        /// Модули выбранной модели в порядке чтения и записи, каждый со своей вкладкой
        /// </summary>
        internal readonly List<KeyValuePair<TabPage, InterfaceModule>> modules = new List<KeyValuePair<TabPage, InterfaceModule>>();

        /// <summary>
        /// CreateModules matches comboBoxModel.Text against these exact strings, so an entry
        /// renamed here gets no modules unless its case label changes with it.
        /// </summary>
        internal static readonly string[] Models = { "Котелок-4", "Котелок-3", "Котелок-2", "Котелок-1", "ИПРо-7", "ИПРо-6A", "ИПРо-6B", "ИПРо-2", "ИПРо-1", "Протечка", "Шлагбаум" };

        /// <summary>
        /// busy is true while an exchange or firmware update holds the window. modulesPort is the
        /// port text the current modules were built with, and PortChanged compares against it.
        /// </summary>
        bool busy;
        string modulesPort;

        public FormMain()
        {
            // Registers this window in Globals.form, through which other code reaches the main
            // window.
            Globals.form = this;
            InitializeComponent();
            // Lists the serial ports present at startup and selects the first one if any exist.
            // The combo box uses DropDown style, so a port name can also be typed.
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            if (comboBoxPort.Items.Count > 0)
                comboBoxPort.SelectedIndex = 0;
            // No model is selected at start, so no modules exist until the user picks one, and
            // Exchange refuses to run until then.
            comboBoxModel.Items.AddRange(Models);
        }

        /// <summary>
        /// The fill-docked tab control is added before the top panel and status strip. Docking is
        /// laid out from the last added control back to the first, so those two claim their edges
        /// first and the tabs get the remaining space. PortChanged is hooked to both selection and
        /// Leave, so a typed port name also takes effect when focus moves away.
        /// </summary>
        void InitializeComponent()
        {
            Text = "Multiconfig";
            ClientSize = new Size(900, 650);
            StartPosition = FormStartPosition.CenterScreen;

            FlowLayoutPanel panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true, Padding = new Padding(3) };
            comboBoxPort = new ComboBox { Width = 140, DropDownStyle = ComboBoxStyle.DropDown };
            comboBoxModel = new ComboBox { Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            buttonRead = NewButton("Считать", (s, e) => ReadDevice());
            buttonWrite = NewButton("Записать", (s, e) => WriteDevice());
            buttonOpen = NewButton("Открыть", buttonOpen_Click);
            buttonSave = NewButton("Сохранить", buttonSave_Click);
            buttonDefaults = NewButton("По умолчанию", (s, e) => SetDefaults());
            buttonUpdateFile = NewButton("Обновить прошивку из файла", buttonUpdateFile_Click);
            buttonUpdateWeb = NewButton("Обновить прошивку из сети", (s, e) => UpdateFromWeb());
            panelTop.Controls.AddRange(new Control[] {
                new Label { Text = "Порт:", AutoSize = true, Anchor = AnchorStyles.Left }, comboBoxPort,
                new Label { Text = "Модель:", AutoSize = true, Anchor = AnchorStyles.Left }, comboBoxModel,
                buttonRead, buttonWrite, buttonOpen, buttonSave, buttonDefaults, buttonUpdateFile, buttonUpdateWeb });

            tabControl = new TabControl { Dock = DockStyle.Fill };

            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            progressBar = new ToolStripProgressBar { Minimum = 0, Maximum = 100 };
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, progressBar });

            Controls.Add(tabControl);
            Controls.Add(panelTop);
            Controls.Add(statusStrip);

            comboBoxModel.SelectedIndexChanged += (s, e) => CreateModules();
            comboBoxPort.SelectedIndexChanged += (s, e) => PortChanged();
            comboBoxPort.Leave += (s, e) => PortChanged();
        }

        /// <summary>
        /// Creates an auto-sized button wired to the given click handler; every command button in
        /// the top panel is made here.
        /// </summary>
        Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        #region Модели

        /// <summary>
        /// Places the module on the tab named page and creates that tab on first use, so modules
        /// that share a page name stack on one tab. The pair is appended to modules, and that list
        /// order is the order of reading, writing and XML. The cast requires every module control
        /// to implement InterfaceModule.
        /// </summary>
        void AddModule(string page, UserControl module)
        {
            // The lookup is by key, which matches the Name given to tabs created below.
            TabPage tab = tabControl.TabPages[page];
            if (tab == null)
            {
                tab = new TabPage(page) { Name = page, AutoScroll = true };
                tabControl.TabPages.Add(tab);
            }
            tab.Controls.Add(module);
            // Модули с Dock = Top идут сверху вниз в порядке добавления
            module.BringToFront();
            modules.Add(new KeyValuePair<TabPage, InterfaceModule>(tab, (InterfaceModule)module));
        }

        /// <summary>
        /// Создаёт модули выбранной модели и передаёт им список выходов
        /// </summary>
        void CreateModules()
        {
            // The old module controls are disposed before the list and tabs are cleared, so none
            // of them outlives a model change.
            foreach (var m in modules)
                ((Control)m.Value).Dispose();
            modules.Clear();
            tabControl.TabPages.Clear();
            // Занятые коды принадлежат прежним модулям
            Globals.RfCodes.Clear();

            // dev only carries the port name into the modules that take a device; it is never
            // opened here.
            modulesPort = comboBoxPort.Text;
            Device dev = new Device(modulesPort);
            // wired and wireless are the counts of default outputs, used only when no module
            // supplies its own output list.
            int wired = 0, wireless = 0;
            switch (comboBoxModel.Text)
            {
                case "Котелок-4":
                    AddModule("Информация", new UserControlKtInfo(true, true));
                    AddModule("Общие", new UserControlKtCommon(true));
                    AddModule("Общие", new UserControlSmartcom());
                    AddModule("GSM", new UserControlKtGsm(dev));
                    AddModule("Климат", new UserControlKt4Climat(1, true, false, 4, true));
                    AddModule("Климат", new UserControlKt4Climat(2, true, false, 4, true));
                    for (int i = 1; i <= 4; i++)
                        AddModule("Термодатчики", new UserControlKtThermRf(dev, i, false, true));
                    AddModule("Давление", new UserControlKt4Pressure(2));
                    AddModule("Датчик газа", new UserControlKtGasZone());
                    AddModule("Журнал", new UserControlLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    wired = 4; wireless = 4;
                    break;
                case "Котелок-3":
                    AddModule("Информация", new UserControlKtInfo(false, false));
                    AddModule("Общие", new UserControlKtCommon(false));
                    AddModule("GSM", new UserControlKtGsm(dev));
                    AddModule("Климат", new UserControlKt3Climat());
                    AddModule("Журнал", new UserControlLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    break;
                case "Котелок-2":
                case "Котелок-1":
                    // Models 2 and 1 share the same modules, which differ only by this flag.
                    bool kotelok2 = comboBoxModel.Text == "Котелок-2";
                    AddModule("Информация", new UserControlKtOldInfo(dev));
                    AddModule("Общие", new UserControlKtOldCommon(kotelok2));
                    AddModule("Климат", new UserControlKtOldClimat(kotelok2));
                    break;
                case "ИПРо-7":
                    AddModule("Информация", new UserControlIp7Info(dev));
                    AddModule("GSM", new UserControlIp7Gsm(dev));
                    AddModule("Климат", new UserControlIp7Climat(1, 4));
                    AddModule("Климат", new UserControlIp7Climat(2, 4));
                    AddModule("Журнал", new UserControlLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    wired = 4; wireless = 4;
                    break;
                case "ИПРо-6A":
                    AddModule("Информация", new UserControlIp6aInfo(dev));
                    AddModule("GSM", new UserControlIp6aGsm(dev));
                    break;
                case "ИПРо-6B":
                    AddModule("Информация", new UserControlIp6aInfo(dev));
                    AddModule("GSM", new UserControlIp6bGsm(dev));
                    break;
                case "ИПРо-2":
                    AddModule("Информация", new UserControlKtInfo(false, false));
                    AddModule("Общие", new UserControlIp2Common());
                    AddModule("GSM", new UserControlKtGsm(dev));
                    AddModule("Журнал", new UserControlLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    break;
                case "ИПРо-1":
                    AddModule("Информация", new UserControlKtOldInfo(dev));
                    AddModule("Общие", new UserControlIpOldCommon());
                    break;
                case "Протечка":
                    AddModule("Информация", new UserControlKtInfo(false, false));
                    AddModule("Общие", new UserControlKtCommon(false));
                    AddModule("GSM", new UserControlKtGsm(dev));
                    for (int i = 1; i <= 4; i++)
                        AddModule("Проводные зоны", new UserControlLkWiredZone(i));
                    AddModule("Журнал", new UserControlLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    break;
                case "Шлагбаум":
                    AddModule("Информация", new UserControlKtInfo(false, false));
                    AddModule("Общие", new UserControlGlCommon());
                    AddModule("GSM", new UserControlKtGsm(dev));
                    AddModule("Пользователи", new UserControlGtUsers(false));
                    AddModule("Пульты", new UserControlGtRemotes(dev, false));
                    AddModule("Журнал", new UserControlGateLogger(dev));
                    AddModule("Терминал", new UserControlTerminal(dev));
                    wired = 2;
                    break;
            }

            // The list comes from the last module that returns one; a null result leaves an
            // earlier list in place.
            List<ClassOutputs> outputs = null;
            foreach (var m in modules)
                outputs = m.Value.GetOutputs() ?? outputs;
            // Without a module list, a default list is built: entry 0 "not used", then wired
            // outputs 1..wired, then wireless outputs 1..wireless, each with channel 0. With wired
            // = 4 and wireless = 4, as for Котелок-4, this gives 9 entries.
            if (outputs == null)
            {
                outputs = new List<ClassOutputs> { new ClassOutputs(0, 0, ClassOutputs.OutType.Wired, "НЕ ИСПОЛЬЗУЕТСЯ") };
                for (int i = 1; i <= wired; i++)
                    outputs.Add(new ClassOutputs(i, 0, ClassOutputs.OutType.Wired, "Проводной выход " + i));
                for (int i = 1; i <= wireless; i++)
                    outputs.Add(new ClassOutputs(i, 0, ClassOutputs.OutType.Wireless, "Беспроводной выход " + i));
            }
            // Every module receives its own array copy of the shared list, and all modules have it
            // before any Defaults call runs.
            foreach (var m in modules)
                m.Value.SetOutputs(outputs.ToArray());
            foreach (var m in modules)
                m.Value.Defaults();
        }

        /// <summary>
        /// Модули, которым нужен порт, создаются заново; введённые значения сохраняются
        /// </summary>
        void PortChanged()
        {
            // Nothing is rebuilt while no model is chosen or the port text is unchanged. Leave
            // fires on every loss of focus, so without this check each one would rebuild all
            // modules.
            if (modules.Count == 0 || comboBoxPort.Text == modulesPort)
                return;
            // The current values are written into memory, the modules are rebuilt for the new
            // port, and then the values are loaded back.
            MemoryStream state = new MemoryStream();
            SaveXml(state);
            CreateModules();
            // SaveXml leaves the stream at its end, so it must be rewound before LoadXml can read
            // it.
            state.Position = 0;
            LoadXml(state);
        }

        #endregion

        #region Команды

        internal bool ReadDevice()
        {
            return Exchange(false);
        }

        internal bool WriteDevice()
        {
            return Exchange(true);
        }

        /// <summary>
        /// Считывание или запись всех модулей выбранной модели
        /// </summary>
        bool Exchange(bool write)
        {
            // With no model selected, the exchange stops here, before locking the window or
            // opening the port.
            if (modules.Count == 0)
            {
                Report("Выберите модель устройства");
                return false;
            }
            // Returns false while another exchange or firmware update holds the window.
            if (!LockControl())
                return false;

            bool result = true;
            string error = null;
            // The exchange uses a fresh Device on the current port text, not the one the modules
            // were built with.
            Device dev = new Device(comboBoxPort.Text);
            try
            {
                dev.Open();
                if (dev.Connect() == null)
                    error = "Устройство не отвечает";
                else
                {
                    // Identification parameter 3 is read as text in code page 1251 and cut at the
                    // first NUL. A null reply gives an empty string, and that string is passed to
                    // every module as its board revision.
                    byte[] val = dev.GetParameter(Device.ParameterGroup.IdentificationData, 0, 0, 3);
                    string rev = val == null ? "" : Encoding.GetEncoding(1251).GetString(val);
                    if (rev.IndexOf('\0') >= 0)
                        rev = rev.Substring(0, rev.IndexOf('\0'));

                    for (int i = 0; i < modules.Count; i++)
                    {
                        // Модули читают часть параметров только на видимой вкладке
                        tabControl.SelectedTab = modules[i].Key;
                        InterfaceModule m = modules[i].Value;
                        // Progress is the share of modules done before this one; with 5 modules,
                        // the fourth (i = 3) shows 3 * 100 / 5 = 60%.
                        UpdateStatus(write ? m.strWrite : m.strRead, i * 100 / modules.Count);
                        // A failing module only clears result, and the loop still reads or writes
                        // the remaining modules.
                        if (!(write ? m.Write(dev) : m.Read(dev)))
                            result = false;
                    }
                    // Ревизия передаётся после чтения или записи: Read модуля начинается с Clear(),
                    // который снова разрешает поля, закрытые для старых плат
                    foreach (var m in modules)
                        m.Value.SetBoardRevision(rev);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from Open, ends the exchange and its message is
                // shown in the failure report.
                error = ex.Message;
            }
            finally
            {
                // Errors from Close are ignored so that UnlockControl always runs and the window
                // never stays locked.
                try
                {
                    dev.Close();
                }
                catch { }
                UnlockControl();
            }

            // A missing answer or an exception counts as failure even if no module reported one.
            if (error != null)
                result = false;
            string text = write ? (result ? "Запись завершена успешно" : "Запись закончилась неудачно")
                                : (result ? "Считывание завершено успешно" : "Считывание закончилось неудачно");
            UpdateStatus(text, 0);
            // A message box appears only on failure; success is shown in the status bar alone.
            if (!result)
                Report(text + (error != null ? "\r\n" + error : ""));
            return result;
        }

        void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "Файлы настроек (*.xml)|*.xml" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
                SaveFile(dialog.FileName);
        }

        void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Файлы настроек (*.xml)|*.xml" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
                OpenFile(dialog.FileName);
        }

        /// <summary>
        /// Сохраняет настройки всех модулей в один файл
        /// </summary>
        internal bool SaveFile(string path)
        {
            try
            {
                // FileMode.Create overwrites an existing file, and the using block closes it even
                // if SaveXml throws.
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    SaveXml(stream);
                UpdateStatus("Настройки сохранены в файл " + path, 0);
                return true;
            }
            catch (Exception ex)
            {
                Report("Не удалось сохранить файл\r\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Загружает настройки всех модулей из файла
        /// </summary>
        internal bool OpenFile(string path)
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    LoadXml(stream);
                UpdateStatus("Настройки загружены из файла " + path, 0);
                return true;
            }
            catch (Exception ex)
            {
                Report("Не удалось открыть файл\r\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The root element "configuration" carries the model name, and each module writes its own
        /// part in list order. The writer is flushed but not closed, so the stream stays open for
        /// the caller; PortChanged depends on this to rewind the same MemoryStream.
        /// </summary>
        void SaveXml(Stream stream)
        {
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8) { Formatting = Formatting.Indented };
            writer.WriteStartDocument();
            writer.WriteStartElement("configuration");
            writer.WriteAttributeString("model", comboBoxModel.Text);
            foreach (var m in modules)
            {
                // Модули сохраняют часть параметров только на видимой вкладке
                tabControl.SelectedTab = m.Key;
                m.Value.GetXml(writer);
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
        }

        /// <summary>
        /// The whole document is parsed before any module is cleared, so a malformed file throws
        /// while the current values are still intact. All modules are cleared before any of them
        /// loads, and each gets the root element with its own tab visible.
        /// </summary>
        void LoadXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            foreach (var m in modules)
                m.Value.Clear();
            foreach (var m in modules)
            {
                tabControl.SelectedTab = m.Key;
                m.Value.SetXml(doc.DocumentElement);
            }
        }

        /// <summary>
        /// Defaults is also what CreateModules calls last, so this returns every module to the
        /// state of a freshly chosen model.
        /// </summary>
        internal void SetDefaults()
        {
            foreach (var m in modules)
                m.Value.Defaults();
            UpdateStatus("Установлены значения по умолчанию", 0);
        }

        void buttonUpdateFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Файлы прошивки (*.ipr;*.bin)|*.ipr;*.bin|Все файлы|*.*" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
                UpdateFromFile(dialog.FileName);
        }

        /// <summary>
        /// Обновление прошивки из файла в отдельном потоке
        /// </summary>
        internal void UpdateFromFile(string path)
        {
            // The lock taken here is released by RunInBackground on the window thread once the
            // update ends.
            if (!LockControl())
                return;
            // The port text is read on the window thread before the worker starts, because
            // controls must not be touched from another thread.
            string port = comboBoxPort.Text;
            RunInBackground(() =>
            {
                // Runs on the worker thread; the returned action runs later on the window thread,
                // after the window is unlocked.
                bool ok = Updater.Update(new Device(port), path);
                return () =>
                {
                    UpdateStatus(ok ? "Прошивка обновлена успешно" : "Не удалось обновить прошивку", 0);
                    Report(ok ? "Прошивка обновлена успешно" : "Не удалось обновить прошивку");
                };
            });
        }

        /// <summary>
        /// Поиск и загрузка обновления прошивки с сервера
        /// </summary>
        internal void UpdateFromWeb()
        {
            if (!LockControl())
                return;
            string port = comboBoxPort.Text;
            RunInBackground(() =>
            {
                string msg, file;
                bool found = UpdaterWeb.LoadFw(new Device(port), out msg, out file);
                // Runs after UnlockControl, so the UpdateFromFile started when the user agrees can
                // take the lock again.
                return () =>
                {
                    UpdateStatus(msg, 0);
                    if (!found)
                        Report(msg);
                    else if (MessageBox.Show(this, msg + "Установить обновление?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        UpdateFromFile(file);
                };
            });
        }

        /// <summary>
        /// Выполняет работу вне потока окна; её итог показывается в окне после снятия блокировки
        /// </summary>
        void RunInBackground(Func<Action> work)
        {
            // work runs on a background thread and returns an action for the window thread, and an
            // exception from it becomes an error report instead. The posted delegate unlocks the
            // window before running that action. IsBackground lets the program exit while an
            // update is still running.
            new Thread(() =>
            {
                Action done;
                try
                {
                    done = work();
                }
                catch (Exception ex)
                {
                    done = () => Report("Операция закончилась неудачно\r\n" + ex.Message);
                }
                BeginInvoke(new Action(() =>
                {
                    UnlockControl();
                    done();
                }));
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Shows a modal message box owned by the main window, titled with the window caption.
        /// </summary>
        void Report(string text)
        {
            MessageBox.Show(this, text, Text);
        }

        #endregion

        #region Состояние окна (вызывается и из рабочих потоков)

        /// <summary>
        /// Занимает окно на время обмена с устройством; false, если обмен уже идёт
        /// </summary>
        public bool LockControl()
        {
            // From another thread the call is marshalled with Invoke, which waits, so the caller
            // gets the real result. busy is only read and set on the window thread, so two callers
            // cannot both take the lock.
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(LockControl));
            if (busy)
                return false;
            busy = true;
            EnableCommands(false);
            return true;
        }

        public void UnlockControl()
        {
            // Clears busy and enables the commands again. Invoke waits until that is done on the
            // window thread.
            if (InvokeRequired)
            {
                Invoke(new Action(UnlockControl));
                return;
            }
            busy = false;
            EnableCommands(true);
        }

        internal bool Busy
        {
            get { return busy; }
        }

        /// <summary>
        /// Only the top-panel commands are switched; the tabs and module controls stay enabled
        /// while busy.
        /// </summary>
        void EnableCommands(bool enable)
        {
            foreach (Control c in new Control[] { comboBoxPort, comboBoxModel, buttonRead, buttonWrite, buttonOpen, buttonSave, buttonDefaults, buttonUpdateFile, buttonUpdateWeb })
                c.Enabled = enable;
        }

        /// <summary>
        /// From another thread the update is posted with BeginInvoke and the caller does not wait.
        /// Refresh repaints at once because Exchange runs on the window thread, and without it the
        /// label would not change until the exchange returned.
        /// </summary>
        public void UpdateStatus(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateStatus), text);
                return;
            }
            statusLabel.Text = text;
            statusStrip.Refresh();
        }

        public void UpdateStatus(string text, int progress)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, int>(UpdateStatus), text, progress);
                return;
            }
            // The value is clamped to the bar's 0..100 range, which ProgressBar.Value requires;
            // for example, 150 shows as 100 and -5 as 0.
            progressBar.Value = Math.Max(0, Math.Min(100, progress));
            UpdateStatus(text);
        }

        /// <summary>
        /// Changes only the bar and keeps the status text.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(UpdateProgress), progress);
                return;
            }
            progressBar.Value = Math.Max(0, Math.Min(100, progress));
            statusStrip.Refresh();
        }

        #endregion
    }
}
