// Stand-in for the maker's PrinoVex.Gadgets library: message boxes, the about box and CSV
// export. IsFullVersion is the purchase check and always answers no: this is the demo version.
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    public enum Choice
    {
        OK,
        YESNO
    }

    public enum IconType
    {
        INFORMATION
    }

    public static class Util
    {
        public static DialogResult ShowAlert(string brand, string title, string message, Choice choice, IconType icon)
        {
            return MessageBox.Show(message, brand + " " + title, Buttons(choice),
                                   icon == IconType.INFORMATION ? MessageBoxIcon.Information : MessageBoxIcon.None);
        }

        public static DialogResult ShowAlert(string title, string message, Choice choice)
        {
            return MessageBox.Show(message, title, Buttons(choice));
        }

        public static void ShowAboutUs(string company, string title, string version, string site)
        {
            MessageBox.Show(title + "\nVersion " + version + "\n" + company + "\nSupport: " + site,
                            "About " + title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The purchase check: the demo build is never the full version.
        /// </summary>
        public static bool IsFullVersion()
        {
            return false;
        }

        /// <summary>
        /// Writes the table as comma-separated lines, the column names first when headers is set.
        /// </summary>
        public static void CreateCSVFile(DataTable table, string path, bool headers)
        {
            using (StreamWriter writer = new StreamWriter(path))
            {
                if (headers)
                {
                    writer.WriteLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Field(c.ColumnName))));
                }
                foreach (DataRow row in table.Rows)
                {
                    writer.WriteLine(string.Join(",", row.ItemArray.Select(v => Field(v.ToString()))));
                }
            }
        }

        private static string Field(string text)
        {
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private static MessageBoxButtons Buttons(Choice choice)
        {
            return choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }
    }
}
