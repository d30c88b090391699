/*
 * These tests drive the ImportExport window by calling its private click handlers through
 * reflection and reading its private fields afterwards. Each test works on an .dat/.dir pair
 * written into its own temp folder. WritePair builds both files from Entry. Open and WithDialogs
 * answer the modal file dialog and the message windows from a timer, and store each message text
 * in messages for the assertions. The constructor creates the folder and shows the form, and
 * Dispose disposes the form and deletes the folder with everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace eq2ruloc.Tests
{
    /// <summary>
    /// Задачи окна ImportExport, каждая через его обработчики, на паре .dat/.dir во временной папке
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// A random name per test instance, so the files of different tests never collide.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly ImportExport form = new ImportExport();
        readonly List<string> messages = new List<string>();

        public ImportExportTests()
        {
            Directory.CreateDirectory(this.folder);
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void WindowOpensWithItsThreeColumns()
        {
            ListView list = this.Field<ListView>("LV_List");
            Assert.Equal(new[] { "ИД", "Код", "Тип" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            // The code column is 40% of the list width less 23, truncated by the int cast; for a
            // width of 400 that is (377 * 0.4) = 150.8, so 150.
            Assert.Equal((int)((list.Width - 23) * 0.4), list.Columns[1].Width);
        }

        [Fact]
        public void OpenListsEntriesJoinsFollowingLinesAndRebuildsIndexes()
        {
            this.Open(this.WritePair(3, 3));

            ListView list = this.Field<ListView>("LV_List");
            Assert.Equal(new[] { "0|1001|t", "1|1002|t", "2|1003|t" },
                list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            // Entry 1's text keeps both continuation lines, including "42\tmore", which has a tab
            // but is still joined rather than read as a new entry.
            Assert.Equal("Text 1\r\nnext line\r\n42\tmore", this.Field<string[,]>("getLines")[1, 3]);
            Assert.Equal("/ DAT Строк: 3 / DIR Строк: 3", this.Field<ToolStripStatusLabel>("toolStripStatusLabel2").Text);
            Assert.Equal(new[] { "Dir и Dat файлы полностью загружены!" }, this.messages);
            long[,] indexes = this.Field<long[,]>("indexArray");
            // Offsets are in bytes: the first entry starts at 3, after the BOM, and each next
            // start is the previous start plus its length plus 2 for CRLF.
            Assert.Equal(3, indexes[0, 2]);
            for (int k = 1; k < 3; k++)
                Assert.Equal(indexes[k - 1, 2] + indexes[k - 1, 3] + 2, indexes[k, 2]);
            // Entry 0 has Cyrillic text, so its length is its UTF-8 byte count (19), not its
            // character count.
            Assert.Equal(Encoding.UTF8.GetByteCount(Entry(0)), indexes[0, 3]);
        }

        [Fact]
        public void DirWithOtherCountShowsTheErrorAndStillFillsTheList()
        {
            this.Open(this.WritePair(3, 2));

            Assert.StartsWith("Ошибка! Несовпадение количества строк", Assert.Single(this.messages));
            Assert.Equal(3, this.Field<ListView>("LV_List").Items.Count);
        }

        [Fact]
        public void SelectingARowShowsItsTextLengthsAndIndexes()
        {
            this.Open(this.WritePair(3, 3));
            ListView list = this.Field<ListView>("LV_List");
            // Item 0 is deselected first so that only row 1 stays selected.
            list.Items[0].Selected = false;
            list.Items[1].Selected = true;

            Assert.Equal("Text 1\nnext line\n42\tmore", this.Field<RichTextBox>("RTBX_View").Text.Replace("\r\n", "\n"));
            Assert.Equal("Код: 1002", this.Field<Label>("LBL_Code").Text);
            // 4 bytes of code, tab, type, tab, then 26 bytes of text: 6 + 2 + 9 + 2 + 2 + 1 + 4.
            Assert.Equal("ДлинаСтроки = 4 + 1 + 1 + 1 + 26 = 33", this.Field<Label>("LBL_Lenght").Text);
            // 3 for the BOM, 19 for entry 0 and 2 for CRLF, which gives 24; the next index is then
            // 24 + 33 + 2 = 59.
            long start = 3 + Encoding.UTF8.GetByteCount(Entry(0)) + 2;
            Assert.Equal("СтартовыйИндекс: " + start, this.Field<Label>("LBL_StartIndex").Text);
            Assert.Equal("ДлинаВИндексе: 33", this.Field<Label>("LBL_ArrayLenght").Text);
            Assert.Equal("СледующийИндекс: " + (start + 33 + 2), this.Field<Label>("LBL_NextIndex").Text);
        }

        [Fact]
        public void LimitListsTheFirst10000RowsOnlyWhileChecked()
        {
            // One entry more than the limit, so the two opens differ by exactly one row.
            string datPath = this.WritePair(10001, 10001);
            this.Open(datPath);
            Assert.Equal(10000, this.Field<ListView>("LV_List").Items.Count);

            this.Field<CheckBox>("CBX_Limit").Checked = false;
            this.Open(datPath);
            Assert.Equal(10001, this.Field<ListView>("LV_List").Items.Count);
        }

        [Fact]
        public void ExportWritesBothFilesToOutWithOffsetsThatPickEachEntry()
        {
            this.Open(this.WritePair(3, 3));
            Button export = this.Field<Button>("BTN_Export");
            // Only message windows are expected here, so no path is given.
            this.WithDialogs(null, () =>
            {
                this.Call("BTN_Export_Click");
                // Waits until the export turns the button back on, pumping messages for at most
                // about 1000 × 10 ms.
                for (int i = 0; i < 1000 && !export.Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });

            string outDir = Path.Combine(this.folder, "out");
            byte[] dat = File.ReadAllBytes(Path.Combine(outDir, "en_us_dict.dat"));
            // The UTF-8 byte order mark EF BB BF.
            Assert.Equal(new byte[] { 239, 187, 191 }, dat.Take(3));
            string[] dir = File.ReadAllLines(Path.Combine(outDir, "en_us_dict.dir"));
            Assert.Contains("## Count:\t3", dir);
            Assert.EndsWith("MSK " + DateTime.Now.Year, dir.Single(l => l.StartsWith("## Date:")));
            string[] lines = dir.Where(l => !l.StartsWith("##")).ToArray();
            Assert.Equal(3, lines.Length);
            for (int k = 0; k < 3; k++)
            {
                string[] parts = lines[k].Split('\t');
                // Each data line of the .dir is code, byte offset and byte length; the slice of
                // the .dat they mark must decode to the whole entry.
                Assert.Equal(Entry(k), Encoding.UTF8.GetString(dat, int.Parse(parts[1]), int.Parse(parts[2])));
            }
        }

        [Fact]
        public void ExitClosesTheForm()
        {
            this.Call("BTN_Exit_Click");

            Assert.True(this.form.IsDisposed);
        }

        /// <summary>
        /// Запись словаря: код, тип и текст; у второй записи текст продолжается ещё двумя строками
        /// </summary>
        static string Entry(int index)
        {
            // Entry 0 has multibyte text, and entry 1 continues over two more lines, the last of
            // which starts with a number and a tab.
            return (1001 + index) + "\tt\t" + (index == 0 ? "Привет" : "Text " + index) + (index == 1 ? "\r\nnext line\r\n42\tmore" : "");
        }

        /// <summary>
        /// Пишет en_us_dict.dat (BOM, CRLF) и en_us_dict.dir с заголовком и dirLines строками
        /// </summary>
        string WritePair(int entries, int dirLines)
        {
            string datPath = Path.Combine(this.folder, "en_us_dict.dat");
            // UTF8Encoding(true) writes the BOM at the start of the .dat.
            File.WriteAllText(datPath, string.Concat(Enumerable.Range(0, entries).Select(i => Entry(i) + "\r\n")), new UTF8Encoding(true));
            File.WriteAllText(Path.ChangeExtension(datPath, ".dir"),
                "## Count:\t" + entries + "\r\n" + string.Concat(Enumerable.Range(0, dirLines).Select(i => (1001 + i) + "\t0\t0\td\r\n")));
            return datPath;
        }

        /// <summary>
        /// Открыть: путь вводится в диалог выбора файла, сообщения закрываются
        /// </summary>
        void Open(string datPath)
        {
            this.WithDialogs(datPath, () => this.Call("BTN_Open_Click"));
        }

        /// <summary>
        /// Выполняет действие, пока таймер отвечает на модальные окна: в диалог выбора файла вводит путь,
        /// текст каждого сообщения запоминает и закрывает его
        /// </summary>
        void WithDialogs(string datPath, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, and its ticks are handled inside the
            // modal loop of whatever dialog the action opens.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The forms are copied into a list because closing a dialog changes OpenForms
                    // during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != this.form).ToList())
                    {
                        // The file dialog is found by a control whose text is still "*.dat";
                        // filling it and pressing Accept opens the given path.
                        Control fileName = Descendants(dialog).FirstOrDefault(c => c.Text == "*.dat");
                        if (fileName != null)
                        {
                            fileName.Text = datPath;
                            dialog.AcceptButton.PerformClick();
                        }
                        else
                        {
                            // Any other open form is taken to be a message window and must declare
                            // the private field msgbox_text.
                            this.messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                // The action runs synchronously, so the timer lives for exactly as long as the
                // handler and its dialogs.
                action();
            }
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first, with each control before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        T Field<T>(string name)
        {
            // Reads a private field of the form by name; T must match the field's type or the cast
            // throws.
            return (T)typeof(ImportExport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        void Call(string handler)
        {
            // Handlers take (sender, EventArgs), so the form itself is passed as the sender.
            typeof(ImportExport).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { this.form, EventArgs.Empty });
        }
    }
}
