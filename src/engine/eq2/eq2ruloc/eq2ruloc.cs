/*
 * Windows Forms tool that loads a tab-separated UTF-8 file of numbered records with its companion
 * index file, lists the records, and writes both files back out with the index rebuilt from byte
 * positions. Opening a file parses it into getLines, checks the index file's entry count against
 * it, fills the list and recomputes each record's byte offset and length into indexArray. Export
 * rebuilds the body from getLines on a background worker, prefixes the UTF-8 byte order mark, and
 * writes an index whose header holds an MD5 of the body and whose rows come from indexArray.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;

namespace eq2ruloc
{
    /// <summary>
    /// Main form; all loaded data lives in its fields, so one file pair is open at a time and each
    /// new open replaces the previous one.
    /// </summary>
    public class ImportExport : System.Windows.Forms.Form
    {                                   
        string eng_dict_dat = "en_us_dict.dat";
        string rus_dict_dat = "ru_ru_dict.dat";
        /// <summary>
        /// Field separator for record lines; only the leading fields are split out, and the rest
        /// are rejoined into the text.
        /// </summary>
        char[] sChar = new char[] { '\t' };
        FileInfo dirFile = null;
        FileInfo datFile = null;
        DirectoryInfo outputDir = null;
        /// <summary>
        /// Number of records parsed from the data file, -1 before any load; it bounds every loop
        /// over getLines and indexArray.
        /// </summary>
        int datLines = -1;
        /// <summary>
        /// Number of index-file lines without "##", that is, lines outside the header; it is
        /// compared against datLines.
        /// </summary>
        int dirLines = -1;
        BackgroundWorker bgwLoad = null;

        /// <summary>
        /// One row per record: column 0 its zero-based sequence number as text, 1 its numeric code,
        /// 2 its second field, 3 the remaining text with any continuation lines joined in. Rows are
        /// allocated per physical line, so rows past datLines stay null.
        /// </summary>
        string[,] getLines;
        /// <summary>
        /// Per record: column 0 the record number, 2 its byte offset in the exported data file, 3
        /// its byte length without the trailing line break.
        /// </summary>
        long[,] indexArray = null;
        long curCode = 0;
        /// <summary>
        /// The UTF-8 preamble, the three-byte byte order mark written at the start of the exported
        /// data file; record offsets are counted from after it.
        /// </summary>
        byte[] prefBytes = null;
        /// <summary>
        /// Header text for the index file, rebuilt by SetPrefix on each export.
        /// </summary>
        StringBuilder sbDirPrefix = null;
        /// <summary>
        /// Конструктор
        /// </summary>
        public ImportExport()
        {
            InitializeComponent();
            toolStripStatusLabel1.Text = string.Empty;
            toolStripStatusLabel2.Text = string.Empty;
            toolStripStatusLabel3.Text = string.Empty;
            toolStripStatusLabel4.Text = string.Empty;

            LBL_UID.Text = "ИД: ";
            LBL_Code.Text = "Код: ";
            LBL_Lenght.Text = "Длина: ";
            LBL_ArrayLenght.Text = "ДлинаВИндексах: ";
            LBL_StartIndex.Text = "СтартовыйИндекс: ";
            LBL_NextIndex.Text = "СледующийИндекс: ";

            string[] columns = new string[] { "ИД", "Код", "Тип" };
            foreach (string column in columns)
                LV_List.Columns.Add(column);

            prefBytes = Encoding.UTF8.GetPreamble();
            // The record panes stay disabled until a load finishes, so the user cannot select
            // anything while getLines is empty.
            splitContainer2.Enabled = false;
        }

        #region EVENTs

        /// <summary>
        /// Событие - выход из приложения
        /// </summary>
        private void BTN_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Событие - открыть файл
        /// </summary>
        private void BTN_Open_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "(*.dat)|*.dat";
            this.openFileDialog1.DefaultExt = "*.dat";
            this.openFileDialog1.FileName = "*.dat";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                datFile = new FileInfo(this.openFileDialog1.FileName);
                // The index file is located by replacing ".dat" with ".dir" throughout the full
                // path, so en_us_dict.dat pairs with en_us_dict.dir in the same folder.
                dirFile = new FileInfo(datFile.FullName.Replace(".dat", ".dir"));
                TBX_Path.Text = datFile.DirectoryName;
                toolStripStatusLabel1.Text = string.Concat("Выбраны файлы: ", datFile.Name, " / ", dirFile.Name);
                // Loading runs on the UI thread, so the window does not respond until parsing and
                // list filling finish.
                this.LoadAsLinesAlt();
            }
        }

        /// <summary>
        /// Событие - экспорт файла
        /// </summary>
        private void BTN_Export_Click(object sender, EventArgs e)
        {
            Export();
        }
        #endregion

        /// <summary>
        /// Обработка строк и 4-го отдельно
        /// </summary>
        private void LoadAsLinesAlt()
        {
            bgwLoad = new BackgroundWorker();
            bgwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoad_DoWork);
            bgwLoad.ProgressChanged += new ProgressChangedEventHandler(bgwLoad_ProgressChanged);
            bgwLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwLoad_RunWorkerCompleted);
            
            // pos is the row of the record being built; starting at -1 means the first line must
            // open a record, otherwise the continuation append uses row -1 and throws, which the
            // catch below reports.
            int pos = -1;
            datLines = 0;
            curCode = 0;

            try
            {
                // If the index file is missing, nothing is loaded and no message is shown; only a
                // missing data file is reported.
                if (dirFile.Exists)
                {
                    if (datFile.Exists)
                    {
                        // One row per physical line is enough because records can never outnumber
                        // lines; this reads the file a separate time just to count them.
                        getLines = new string[File.ReadAllLines(datFile.FullName).Length, 4];
                        long lineIndex = -1;
                        foreach (string line in File.ReadAllLines(datFile.FullName, System.Text.Encoding.UTF8))
                        {
                            string[] fields = line.Split(this.sChar);
                            long code;

                            // A line opens a new record only when its first field is an integer
                            // above 500, and such a line needs at least three tab fields. Example:
                            // "501\tA\tHi\tthere" stores code 501, type A and text "Hi\tthere".
                            if (long.TryParse(fields[0], out code))
                            {
                                if (code > 500)
                                {
                                    pos++;
                                    curCode = code;
                                    lineIndex++;
                                    getLines[pos, 0] = lineIndex.ToString();
                                    getLines[pos, 1] = code.ToString();
                                    getLines[pos, 2] = fields[1];
                                    getLines[pos, 3] = fields[2];
                                    if (fields.Length > 3)
                                    {
                                        for (int i = 3; i < fields.Length; i++)
                                            getLines[pos, 3] += "\t" + fields[i];
                                    }
                                    datLines++;
                                }
                                else
                                {
                                    // Any other line, including one starting with a number of 500
                                    // or less, continues the current record and is appended with
                                    // CRLF, which export later writes back inside the record.
                                    getLines[pos, 3] += "\r\n" + line;
                                }
                            }
                            else
                            {
                                getLines[pos, 3] += "\r\n" + line;
                            }
                        }

                        dirLines = 0;
                        foreach (string dirLine in File.ReadAllLines(dirFile.FullName, System.Text.Encoding.UTF8))
                        {
                            // Header lines of the index file contain "##" and are excluded, so
                            // dirLines counts one entry per record.
                            if (!dirLine.Contains("##"))
                            {
                                dirLines++;
                            }
                        }

                        this.toolStripStatusLabel2.Text = string.Concat("/ DAT Строк: ", datLines, " / DIR Строк: ", dirLines);
                        this.toolStripStatusLabel2.Visible = true;
                        // A mismatch only warns; the list is still filled below, and FillList
                        // rebuilds indexArray from the data file either way.
                        if (datLines != dirLines)
                        {
                            MessageBox.Show("Ошибка! Несовпадение количества строк в Dat и Dir файлах. Очистка ресурсов.\nСтрок в Dat файле: "+datLines+", Строк в Dir файле: "+dirLines+".");
                            indexArray = null;
                        }
                        else
                        {
                            MessageBox.Show("Dir и Dat файлы полностью загружены!");
                        }

                        this.splitContainer2.Enabled = true;
                        this.toolStripStatusLabel3.Text = string.Empty;
                        this.toolStripStatusLabel4.Text = string.Empty;
                        // FillList also calls ReconstructIndexes, so offsets always come from the
                        // data just parsed, never from the old index file.
                        this.FillList();
                    }
                    else
                    {
                        MessageBox.Show("Файл не найден");
                        this.toolStripStatusLabel1.Text = "Файл не выбран";
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("ошибка: " + e.Message + "\nВозможно файл не выбран");
            }
        }
        
        /// <summary>
        /// Builds the index header: Count is datLines, and MD5CheckSum is the MD5 of the bytes
        /// passed in, printed by BitConverter as "A1-B2-..." and stripped of dashes to 32 uppercase
        /// hex characters. The date line uses the current local time; the other values are fixed
        /// text.
        /// </summary>
        private void SetPrefix(byte[] dataBytes)
        {
            string[] prefixLines = new string[] { 
            "## CidLength:\t6412", 
            "## Count:\t" + datLines,
            "## Date:\t" + String.Format("{0:ddd MMM d HH:mm:ss 'MSK' yyyy}",DateTime.Now),
            "## Game:\tEQII",
            "## Locale:\ten_US + ru_RU",
            "## MD5CheckSum:\t" + BitConverter.ToString((new MD5CryptoServiceProvider()).ComputeHash(dataBytes)).Replace("-",String.Empty), 
            "## T4Version:\t2.1.0047",
            "## TextLength:\t12049"
            };

            sbDirPrefix = new StringBuilder();
            foreach (string line in prefixLines)
            {
                // AppendLine ends each line with Environment.NewLine, the same way the index rows
                // appended after this header end.
                sbDirPrefix.AppendLine(line);            
            }
        }

        private void FillList()
        {
            this.LV_List.Items.Clear();
            this.LV_List.BeginUpdate();
            int to = 0;
            // With the limit box checked, at most the first 10000 records are listed; the rest
            // stay in getLines, and indexing and export still cover all datLines.
            if (this.CBX_Limit.Checked)
            {
                if (datLines > 10000)
                {
                    to = 10000;
                } else to = datLines;
            } else to = datLines;
            for (int idx = 0; idx < to; idx++ )
            {
                ListViewItem obj = new ListViewItem(this.getLines[idx, 0]);

                obj.SubItems.Add(this.getLines[idx, 1]);
                obj.SubItems.Add(this.getLines[idx, 2]);
                // Tag holds the record's row in getLines and indexArray, which the selection
                // handler reads back.
                obj.Tag = idx;
                this.LV_List.Items.Add(obj);
            }
            this.LV_List.EndUpdate();
            // Indexes are rebuilt before the first item is selected below, because selecting
            // raises SelectedIndexChanged, which reads indexArray.
            this.ReconstructIndexes();
            this.LV_List.Focus();
            this.LV_List.Select();
            if (this.LV_List.Items.Count != 0)
            {
                this.LV_List.Items[0].Selected = true;
                this.LV_List.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// Переконструирует смещения и длину строк
        /// </summary>
        private void ReconstructIndexes()
        {
            if (datLines > 0)
            {
                long idOffset;
                long cBytesLength;
                idOffset = this.prefBytes.Length;
                indexArray = new long[datLines,4];
                long k = 0;
                while (k < datLines)
                {
                    // Counts UTF-8 bytes, not characters, of exactly what export writes: code,
                    // tab, type, tab, text. A Cyrillic letter takes two bytes, so "501\tA\tЯ" is
                    // 3+1+1+1+2 = 8 bytes.
                    cBytesLength = Encoding.UTF8.GetBytes(getLines[k, 1] + "\t" + getLines[k, 2] + "\t" + getLines[k, 3]).Length;
                    indexArray[k, 0] = k;
                    indexArray[k, 2] = idOffset;
                    indexArray[k, 3] = cBytesLength;
                    // Adds 2 for the CRLF export writes after each record. Example: record 0 at
                    // offset 3 (after the mark) with length 8 puts record 1 at 3 + 8 + 2 = 13.
                    idOffset = idOffset + cBytesLength + 2;
                    k++;
                }

                this.toolStripStatusLabel3.Text = "/ Индексы перестроены";
            }
        }

        /// <summary>
        /// Экспорт
        /// </summary>
        private void Export()
        {
            if (datLines > 0)
            {
                // Output goes to an "out" folder beside the loaded data file, keeping the input
                // file names.
                outputDir = new DirectoryInfo(Path.Combine(this.datFile.DirectoryName, "out"));
                if (!outputDir.Exists)
                {
                    outputDir.Create();
                }

                this.toolStripStatusLabel4.ForeColor = Color.Red;
                this.toolStripStatusLabel4.Text = "/ Экспорт файлов...";
                this.toolStripStatusLabel4.Visible = true;
                // Both buttons stay disabled until bgwSaveEN_RunWorkerCompleted re-enables them,
                // so a new load cannot replace getLines or indexArray while the worker reads them.
                this.BTN_Export.Enabled = false;
                this.BTN_Open.Enabled = false;

                BackgroundWorker bgwSaveEN = new BackgroundWorker();
                bgwSaveEN.DoWork += new DoWorkEventHandler(bgwSaveEN_DoWork);
                bgwSaveEN.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSaveEN_RunWorkerCompleted);
                bgwSaveEN.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs off the UI thread. The body built here must match the layout ReconstructIndexes
        /// measured, or the offsets in the written index point at the wrong bytes.
        /// </summary>
        void bgwSaveEN_DoWork(object sender, DoWorkEventArgs e)
        {
            FileInfo pF = new FileInfo(Path.Combine(this.outputDir.FullName, this.datFile.Name));
            FileInfo pFDir = new FileInfo(Path.Combine(this.outputDir.FullName, this.dirFile.Name));
            StringBuilder sb = new StringBuilder();
            
            StringBuilder sout = new StringBuilder();
            
            for (long i = 0; i < datLines; i++)
            {
                // Each record ends with CRLF, the 2 bytes ReconstructIndexes adds between
                // consecutive offsets.
                sout.Append(getLines[i, 1] + "\t" + getLines[i, 2] + "\t" + getLines[i, 3] + "\r\n");
            }
            
            byte[] dataBytes = Encoding.UTF8.GetBytes(sout.ToString());
            byte[] newDataBytes = new byte[dataBytes.Length + this.prefBytes.Length];
            this.prefBytes.CopyTo(newDataBytes, 0);
            dataBytes.CopyTo(newDataBytes, this.prefBytes.Length);

            // The checksum covers the record bytes alone, not the byte order mark placed in
            // newDataBytes.
            SetPrefix(dataBytes);
            sb.Append(sbDirPrefix.ToString());
            
            for (long k = 0; k < datLines; k++)
            {
                // Each index row is code, byte offset, byte length and the literal "d",
                // tab-separated.
                sb.AppendLine(getLines[k, 1] + "\t" + this.indexArray[k, 2] + "\t" + this.indexArray[k, 3] + "\td");
            }
           
            try
            {
                // Deleting a file that is absent does nothing. The data file is written as raw
                // bytes, so the mark and body match the measured offsets exactly.
                pF.Delete();
                pFDir.Delete();
                File.WriteAllText(pFDir.FullName, sb.ToString());
                File.WriteAllBytes(pF.FullName, newDataBytes);
            }
            catch (System.IO.IOException ex)
            {
                 // An IOException becomes the "error" result; any other exception leaves the
                 // worker and arrives as e.Error in the completed handler.
                 e.Result = "error";
                 MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread and checks, in order, a thrown exception, a reported write error,
        /// cancellation and success; every path re-enables the buttons.
        /// </summary>
        void bgwSaveEN_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                this.toolStripStatusLabel4.ForeColor = Color.Red;
                this.toolStripStatusLabel4.Text = "/ Ошибка записи";
            }
            else
            {
                if ((string)e.Result == "error") 
                { 
                    this.toolStripStatusLabel4.ForeColor = Color.Red;
                    this.toolStripStatusLabel4.Text = "/ Ошибка записи";
                }
                else
                {
                    if (e.Cancelled)
                    {
                        MessageBox.Show("File save cancelled");
                        this.toolStripStatusLabel4.ForeColor = this.ForeColor;
                        this.toolStripStatusLabel4.Text = "/ Отмена записи";
                    }
                    else
                    {
                        this.toolStripStatusLabel4.ForeColor = Color.Green;
                        this.toolStripStatusLabel4.Text = "/ Файлы записаны.";
                        this.toolStripStatusLabel4.Visible = true;
                        MessageBox.Show("Файлы сохранены в папке: " + this.outputDir.FullName);
                    }                
                }
            }
            this.BTN_Export.Enabled = true;
            this.BTN_Open.Enabled = true;
        }

        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        void bgwLoad_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }

        void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Splits the width minus 23 pixels 30/40/30 across the three columns; a width of 334 gives
        /// 311 and widths 93, 124, 93. The count check skips resizes that happen during
        /// InitializeComponent, before the constructor adds the columns.
        /// </summary>
        private void LV_List_Resize(object sender, EventArgs e)
        {
            if (this.LV_List.Columns.Count < 3) return;
            double wListMax = this.LV_List.Width - 23;
            this.LV_List.Columns[0].Width = (int)(wListMax * 0.3);
            this.LV_List.Columns[1].Width = (int)(wListMax * 0.4);
            this.LV_List.Columns[2].Width = (int)(wListMax * 0.3); 
        }

        private void LV_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_List.SelectedItems.Count != 0)
            {
                RTBX_View.Clear();
                int pos = (int)LV_List.SelectedItems[0].Tag;

                RTBX_View.Text = getLines[pos, 3];
                
                LBL_UID.Text = "ИД: " + pos.ToString();
                LBL_Code.Text = "Код: " + getLines[pos, 1];
                byte[] nameByteLenght, stypeByteLength, descByteLenght;
                nameByteLenght = Encoding.UTF8.GetBytes(getLines[pos, 1]);
                stypeByteLength = Encoding.UTF8.GetBytes(getLines[pos, 2]);
                descByteLenght = Encoding.UTF8.GetBytes(getLines[pos, 3]);
                // Shows the same byte sum that ReconstructIndexes stores (code, tab, type, tab,
                // text), so it can be compared with the stored length for the selected record.
                LBL_Lenght.Text = "ДлинаСтроки = " +
                    nameByteLenght.Length.ToString() + 
                    " + 1 + " + 
                    stypeByteLength.Length.ToString() + 
                    " + 1 + " + 
                    descByteLenght.Length.ToString() + 
                    " = " + 
                    (nameByteLenght.Length + 1 + stypeByteLength.Length + 1 + descByteLenght.Length).ToString();
                // Skipped while indexArray has not been built.
                if (indexArray != null && indexArray.Length != 0)
                {
                    LBL_ArrayLenght.Text = "ДлинаВИндексе: " + this.indexArray[pos, 3].ToString();
                    LBL_StartIndex.Text = "СтартовыйИндекс: " + this.indexArray[pos, 2].ToString();
                    // This record's end plus the 2-byte CRLF, which equals the start offset of the
                    // next record.
                    LBL_NextIndex.Text = "СледующийИндекс: " + (this.indexArray[pos, 2] + this.indexArray[pos, 3] + 2).ToString();
                }
            }
        }
        #region Windows


        /// <summary>
        /// Очистка использованных ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Внутренний метод - DESIGNER GENERATED
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_Exit = new System.Windows.Forms.Button();
            this.BTN_Open = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.LV_List = new System.Windows.Forms.ListView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.LBL_ArrayLenght = new System.Windows.Forms.Label();
            this.LBL_NextIndex = new System.Windows.Forms.Label();
            this.LBL_StartIndex = new System.Windows.Forms.Label();
            this.LBL_Lenght = new System.Windows.Forms.Label();
            this.LBL_Code = new System.Windows.Forms.Label();
            this.LBL_UID = new System.Windows.Forms.Label();
            this.RTBX_View = new System.Windows.Forms.RichTextBox();
            this.BTN_Export = new System.Windows.Forms.Button();
            this.CBX_Limit = new System.Windows.Forms.CheckBox();
            this.TBX_Path = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_Exit
            // 
            this.BTN_Exit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_Exit.Location = new System.Drawing.Point(822, 0);
            this.BTN_Exit.Name = "BTN_Exit";
            this.BTN_Exit.Size = new System.Drawing.Size(75, 23);
            this.BTN_Exit.TabIndex = 0;
            this.BTN_Exit.Text = "Выход";
            this.BTN_Exit.UseVisualStyleBackColor = true;
            this.BTN_Exit.Click += new System.EventHandler(BTN_Exit_Click);
            // 
            // BTN_Open
            // 
            this.BTN_Open.Location = new System.Drawing.Point(12, 0);
            this.BTN_Open.Name = "BTN_Open";
            this.BTN_Open.Size = new System.Drawing.Size(75, 23);
            this.BTN_Open.TabIndex = 1;
            this.BTN_Open.Text = "Открыть";
            this.BTN_Open.UseVisualStyleBackColor = true;
            this.BTN_Open.Click += new System.EventHandler(BTN_Open_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 630);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(909, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BTN_Export);
            this.splitContainer1.Panel2.Controls.Add(this.CBX_Limit);
            this.splitContainer1.Panel2.Controls.Add(this.TBX_Path);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_Open);
            this.splitContainer1.Panel2.Controls.Add(this.BTN_Exit);
            this.splitContainer1.Size = new System.Drawing.Size(909, 630);
            this.splitContainer1.SplitterDistance = 603;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.LV_List);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(909, 603);
            this.splitContainer2.SplitterDistance = 334;
            this.splitContainer2.TabIndex = 0;
            // 
            // LV_List
            // 
            this.LV_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_List.FullRowSelect = true;
            this.LV_List.GridLines = true;
            this.LV_List.Location = new System.Drawing.Point(0, 0);
            this.LV_List.Name = "LV_List";
            this.LV_List.Size = new System.Drawing.Size(334, 603);
            this.LV_List.TabIndex = 0;
            this.LV_List.UseCompatibleStateImageBehavior = false;
            this.LV_List.View = System.Windows.Forms.View.Details;
            this.LV_List.SelectedIndexChanged += new System.EventHandler(this.LV_List_SelectedIndexChanged);
            this.LV_List.Resize += new System.EventHandler(this.LV_List_Resize);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.LBL_ArrayLenght);
            this.splitContainer3.Panel1.Controls.Add(this.LBL_NextIndex);
            this.splitContainer3.Panel1.Controls.Add(this.LBL_StartIndex);
            this.splitContainer3.Panel1.Controls.Add(this.LBL_Lenght);
            this.splitContainer3.Panel1.Controls.Add(this.LBL_Code);
            this.splitContainer3.Panel1.Controls.Add(this.LBL_UID);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.RTBX_View);
            this.splitContainer3.Size = new System.Drawing.Size(571, 603);
            this.splitContainer3.SplitterDistance = 97;
            this.splitContainer3.TabIndex = 0;
            // 
            // LBL_ArrayLenght
            // 
            this.LBL_ArrayLenght.AutoSize = true;
            this.LBL_ArrayLenght.Location = new System.Drawing.Point(273, 15);
            this.LBL_ArrayLenght.Name = "LBL_ArrayLenght";
            this.LBL_ArrayLenght.Size = new System.Drawing.Size(35, 13);
            this.LBL_ArrayLenght.TabIndex = 5;
            this.LBL_ArrayLenght.Text = "label1";
            // 
            // LBL_NextIndex
            // 
            this.LBL_NextIndex.AutoSize = true;
            this.LBL_NextIndex.Location = new System.Drawing.Point(273, 66);
            this.LBL_NextIndex.Name = "LBL_NextIndex";
            this.LBL_NextIndex.Size = new System.Drawing.Size(35, 13);
            this.LBL_NextIndex.TabIndex = 4;
            this.LBL_NextIndex.Text = "label2";
            // 
            // LBL_StartIndex
            // 
            this.LBL_StartIndex.AutoSize = true;
            this.LBL_StartIndex.Location = new System.Drawing.Point(273, 41);
            this.LBL_StartIndex.Name = "LBL_StartIndex";
            this.LBL_StartIndex.Size = new System.Drawing.Size(35, 13);
            this.LBL_StartIndex.TabIndex = 3;
            this.LBL_StartIndex.Text = "label1";
            // 
            // LBL_Lenght
            // 
            this.LBL_Lenght.AutoSize = true;
            this.LBL_Lenght.Location = new System.Drawing.Point(18, 66);
            this.LBL_Lenght.Name = "LBL_Lenght";
            this.LBL_Lenght.Size = new System.Drawing.Size(35, 13);
            this.LBL_Lenght.TabIndex = 2;
            this.LBL_Lenght.Text = "label1";
            // 
            // LBL_Code
            // 
            this.LBL_Code.AutoSize = true;
            this.LBL_Code.Location = new System.Drawing.Point(19, 41);
            this.LBL_Code.Name = "LBL_Code";
            this.LBL_Code.Size = new System.Drawing.Size(35, 13);
            this.LBL_Code.TabIndex = 1;
            this.LBL_Code.Text = "label1";
            // 
            // LBL_UID
            // 
            this.LBL_UID.AutoSize = true;
            this.LBL_UID.Location = new System.Drawing.Point(19, 15);
            this.LBL_UID.Name = "LBL_UID";
            this.LBL_UID.Size = new System.Drawing.Size(35, 13);
            this.LBL_UID.TabIndex = 0;
            this.LBL_UID.Text = "label1";
            // 
            // RTBX_View
            // 
            this.RTBX_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBX_View.Location = new System.Drawing.Point(0, 0);
            this.RTBX_View.Name = "RTBX_View";
            this.RTBX_View.ReadOnly = true;
            this.RTBX_View.Size = new System.Drawing.Size(571, 502);
            this.RTBX_View.TabIndex = 0;
            this.RTBX_View.Text = "";
            // 
            // BTN_Export
            // 
            this.BTN_Export.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BTN_Export.Location = new System.Drawing.Point(741, 0);
            this.BTN_Export.Name = "BTN_Export";
            this.BTN_Export.Size = new System.Drawing.Size(75, 23);
            this.BTN_Export.TabIndex = 5;
            this.BTN_Export.Text = "Экспорт";
            this.BTN_Export.UseVisualStyleBackColor = true;
            this.BTN_Export.Click += new System.EventHandler(BTN_Export_Click);
            // 
            // CBX_Limit
            // 
            this.CBX_Limit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CBX_Limit.AutoSize = true;
            this.CBX_Limit.Checked = true;
            this.CBX_Limit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBX_Limit.Location = new System.Drawing.Point(549, 4);
            this.CBX_Limit.Name = "CBX_Limit";
            this.CBX_Limit.Size = new System.Drawing.Size(186, 17);
            this.CBX_Limit.TabIndex = 4;
            this.CBX_Limit.Text = "Заполнить первые 10000 строк";
            this.CBX_Limit.UseVisualStyleBackColor = true;
            // 
            // TBX_Path
            // 
            this.TBX_Path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBX_Path.Location = new System.Drawing.Point(93, 2);
            this.TBX_Path.Name = "TBX_Path";
            this.TBX_Path.ReadOnly = true;
            this.TBX_Path.Size = new System.Drawing.Size(450, 20);
            this.TBX_Path.TabIndex = 2;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 652);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "ImportExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Прога для создания DIR файлов из DAT файлов для игры EVERQUEST II";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created by InitializeComponent; the constructor calls it before setting any
        /// label text or list column.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button BTN_Exit;
        private System.Windows.Forms.Button BTN_Open;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox TBX_Path;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.CheckBox CBX_Limit;
        private System.Windows.Forms.Button BTN_Export;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView LV_List;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label LBL_Lenght;
        private System.Windows.Forms.Label LBL_Code;
        private System.Windows.Forms.Label LBL_UID;
        private System.Windows.Forms.RichTextBox RTBX_View;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.Label LBL_NextIndex;
        private System.Windows.Forms.Label LBL_StartIndex;
        private System.Windows.Forms.Label LBL_ArrayLenght;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        #endregion
    }
}
