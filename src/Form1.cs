/*
 * Builds one multi-page PostScript document from eight pages, then converts it to PDF by running a
 * batch file that it writes itself. When the form loads, the reader fills static string lists from
 * fixed template and data files. The writer then joins those lists page by page into one output
 * file and writes a one-line conversion command. Load runs that command and exits. The lists are
 * the only state the reader and writer share, so the reader must finish before the writer starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace fak_perusahaan
{
    public partial class Form1 : Form
    {

       
        /// <summary>
        /// All paths are absolute with forward slashes, which Windows accepts. path0 holds the
        /// generated data, and path1 through path8 hold the per-page templates.
        /// </summary>
        private string path0 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/tmp_solvono/";
        /// <summary>
        /// Besides the page 01 label, this folder supplies the shared header and landscape
        /// templates that every page uses.
        /// </summary>
        private string path1 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_01FormulirAplikasiKredit/";
        private string path2 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_02LaporanKunjunganCalonDebitur/";
        private string path3 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_03LaporanTradeChecking/";
        private string path4 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_04PembahasanAspekAspekUsaha/";
        private string path5 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_05AnalisaKeuangan/";
        private string path6 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_06MemoKeputusanKredit/";
        private string path7 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_07neracaperforma1/";
        private string path8 = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/_08neracaperforma2/";

        /// <summary>
        /// This is the output folder for both the combined PostScript file and the batch file. The
        /// batch command and the process path in Load spell out this same folder as literals, so
        /// moving it means editing those strings as well.
        /// </summary>
        private string path = @"C:/xampp/htdocs/dorranex_DEVEL/PostScript/";


        /// <summary>
        /// Written once at the top of each of the eight pages, so its lines appear eight times in
        /// the output. For example, a 20-line header adds 160 lines to the combined file.
        /// </summary>
        public static List<string> header = new List<string>();
        /// <summary>
        /// Used only on page 08, where it goes between the header and that page's data.
        /// </summary>
        public static List<string> landscape = new List<string>();

        /// <summary>
        /// Per-page label templates, each written after its page's data. Only lbl01 comes from a
        /// file with its own name; the others all come from label.ps in their page folders.
        /// </summary>
        public static List<string> lbl01 = new List<string>();
        public static List<string> lbl02 = new List<string>();
        public static List<string> lbl03 = new List<string>();
        public static List<string> lbl04 = new List<string>();
        public static List<string> lbl05 = new List<string>();
        public static List<string> lbl06 = new List<string>();
        public static List<string> lbl07 = new List<string>();
        public static List<string> lbl08 = new List<string>();

        /// <summary>
        /// Per-page generated data read from path0 and written between the header and the label of
        /// the matching page. These lists are static and only ever appended to, never cleared, so
        /// each holds exactly one copy of its file only while the reader runs once per process, as
        /// in the single call from Load.
        /// </summary>
        public static List<string> solvono01 = new List<string>();
        public static List<string> solvono02 = new List<string>();
        public static List<string> solvono03 = new List<string>();
        public static List<string> solvono04 = new List<string>();
        public static List<string> solvono05 = new List<string>();
        public static List<string> solvono06 = new List<string>();
        public static List<string> solvono07 = new List<string>();
        public static List<string> solvono08 = new List<string>();




        /// <summary>
        /// Loads every template and data file into memory, one line per list entry, with line
        /// endings dropped. The writer adds them back. Returns false when a file could not be read.
        /// </summary>
        public bool ObjStreamReader()
        {

            // One try block covers all eighteen reads. If any file is missing, the reads after it
            // are skipped and their lists stay empty. The error is shown in a message box, and
            // false tells Load not to write or convert the partial pages.
            try
            {

                // ReadLine returns null only at end of file, so an empty file leaves its list
                // empty and blank lines are kept as empty entries. ReadLine accepts any
                // line-ending style, and WriteLine later writes the system newline, so the output
                // matches the inputs line for line except for line endings.
                using (StreamReader objReader0 = new StreamReader(path1 + "landscape.ps"))
                {
                    string line0 = "";
                    while ((line0 = objReader0.ReadLine()) != null)
                    {
                        landscape.Add(line0);
                    }
                }


                // Like landscape.ps, header.ps is read from the page 01 template folder even
                // though it is used on every page.
                using (StreamReader objReader = new StreamReader(path1 + "header.ps"))
                {
                    string line = "";
                    while ((line = objReader.ReadLine()) != null)
                    {
                        header.Add(line);
                    }
                }

                // The page 01 data file is named differently from the others, which follow the
                // "0Np" pattern. Page 08 has no "p" suffix. These names must match the files the
                // generator leaves in path0.
                using (StreamReader objReader1 = new StreamReader(path0 + "peru.solvono"))
                {
                    string line1 = "";
                    while ((line1 = objReader1.ReadLine()) != null)
                    {
                        solvono01.Add(line1);
                    }
                }

                using (StreamReader objReader2 = new StreamReader(path0 + "02p.solvono"))
                {
                    string line2 = "";
                    while ((line2 = objReader2.ReadLine()) != null)
                    {
                        solvono02.Add(line2);
                    }
                }

                using (StreamReader objReader3 = new StreamReader(path0 + "03p.solvono"))
                {
                    string line3 = "";
                    while ((line3 = objReader3.ReadLine()) != null)
                    {
                        solvono03.Add(line3);
                    }
                }

                using (StreamReader objReader4 = new StreamReader(path0 + "04p.solvono"))
                {
                    string line4 = "";
                    while ((line4 = objReader4.ReadLine()) != null)
                    {
                        solvono04.Add(line4);
                    }
                }

                using (StreamReader objReader5 = new StreamReader(path0 + "05p.solvono"))
                {
                    string line5 = "";
                    while ((line5 = objReader5.ReadLine()) != null)
                    {
                        solvono05.Add(line5);
                    }
                }

                using (StreamReader objReader6 = new StreamReader(path0 + "06p.solvono"))
                {
                    string line6 = "";
                    while ((line6 = objReader6.ReadLine()) != null)
                    {
                        solvono06.Add(line6);
                    }
                }

                using (StreamReader objReader7 = new StreamReader(path0 + "07p.solvono"))
                {
                    string line7 = "";
                    while ((line7 = objReader7.ReadLine()) != null)
                    {
                        solvono07.Add(line7);
                    }
                }

                using (StreamReader objReader8 = new StreamReader(path0 + "08.solvono"))
                {
                    string line8 = "";
                    while ((line8 = objReader8.ReadLine()) != null)
                    {
                        solvono08.Add(line8);
                    }
                }


                // Page 01's label has its own file name. Pages 02 to 08 each read label.ps from
                // their own folder.
                using (StreamReader objReader9 = new StreamReader(path1 + "label_perusahaan.ps"))
                {
                    string line9 = "";
                    while ((line9 = objReader9.ReadLine()) != null)
                    {
                        lbl01.Add(line9);
                    }
                }

                using (StreamReader objReader10 = new StreamReader(path2 + "label.ps"))
                {
                    string line10 = "";
                    while ((line10 = objReader10.ReadLine()) != null)
                    {
                        lbl02.Add(line10);
                    }
                }

                using (StreamReader objReader11 = new StreamReader(path3 + "label.ps"))
                {
                    string line11 = "";
                    while ((line11 = objReader11.ReadLine()) != null)
                    {
                        lbl03.Add(line11);
                    }
                }

                using (StreamReader objReader12 = new StreamReader(path4 + "label.ps"))
                {
                    string line12 = "";
                    while ((line12 = objReader12.ReadLine()) != null)
                    {
                        lbl04.Add(line12);
                    }
                }

                using (StreamReader objReader13 = new StreamReader(path5 + "label.ps"))
                {
                    string line13 = "";
                    while ((line13 = objReader13.ReadLine()) != null)
                    {
                        lbl05.Add(line13);
                    }
                }

                using (StreamReader objReader14 = new StreamReader(path6+ "label.ps"))
                {
                    string line14 = "";
                    while ((line14 = objReader14.ReadLine()) != null)
                    {
                        lbl06.Add(line14);
                    }
                }

                using (StreamReader objReader15 = new StreamReader(path7 + "label.ps"))
                {
                    string line15 = "";
                    while ((line15 = objReader15.ReadLine()) != null)
                    {
                        lbl07.Add(line15);
                    }
                }


                using (StreamReader objReader16 = new StreamReader(path8 + "label.ps"))
                {
                    string line16 = "";
                    while ((line16 = objReader16.ReadLine()) != null)
                    {
                        lbl08.Add(line16);
                    }
                }



            }
            catch (Exception e)
            {
                // MessageBox.Show is modal, so each box blocks until it is dismissed. The program
                // does not exit until someone clicks through both, so an unattended run waits
                // here.
                MessageBox.Show("The file could not be read:");
                MessageBox.Show(e.Message);
                return false;
            }
            // Reached only after every file has been read, so all eighteen lists are filled when
            // the writer runs.
            return true;

        }

        /// <summary>
        /// Writes the combined PostScript file and then the batch script that converts it. Both are
        /// plain text. A failure in either one is reported in a message box and returns false.
        /// </summary>
        public bool ObjStreamWriter()
        {


            try
            {
                // This StreamWriter constructor creates the file, or truncates an existing one,
                // and writes UTF-8 without a byte order mark. The using block flushes and closes
                // it before the batch file is written, so Allp.ps is complete on disk by the time
                // Ghostscript opens it.
                using (StreamWriter objWriter = new StreamWriter(path + "Allp.ps"))
                {

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono01.Count; i++)
                    {
                        objWriter.WriteLine(solvono01.ElementAt(i));
                    }
                    for (int i = 0; i < lbl01.Count; i++)
                    {
                        objWriter.WriteLine(lbl01.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono02.Count; i++)
                    {
                        objWriter.WriteLine(solvono02.ElementAt(i));
                    }
                    for (int i = 0; i < lbl02.Count; i++)
                    {
                        objWriter.WriteLine(lbl02.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono03.Count; i++)
                    {
                        objWriter.WriteLine(solvono03.ElementAt(i));
                    }
                    for (int i = 0; i < lbl03.Count; i++)
                    {
                        objWriter.WriteLine(lbl03.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono04.Count; i++)
                    {
                        objWriter.WriteLine(solvono04.ElementAt(i));
                    }
                    for (int i = 0; i < lbl04.Count; i++)
                    {
                        objWriter.WriteLine(lbl04.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono05.Count; i++)
                    {
                        objWriter.WriteLine(solvono05.ElementAt(i));
                    }
                    for (int i = 0; i < lbl05.Count; i++)
                    {
                        objWriter.WriteLine(lbl05.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono06.Count; i++)
                    {
                        objWriter.WriteLine(solvono06.ElementAt(i));
                    }
                    for (int i = 0; i < lbl06.Count; i++)
                    {
                        objWriter.WriteLine(lbl06.ElementAt(i));
                    }

                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < solvono07.Count; i++)
                    {
                        objWriter.WriteLine(solvono07.ElementAt(i));
                    }
                    for (int i = 0; i < lbl07.Count; i++)
                    {
                        objWriter.WriteLine(lbl07.ElementAt(i));
                    }


                    
                    // Page 08 differs from the other pages by placing the landscape lines right
                    // after the header and before its data.
                    for (int i = 0; i < header.Count; i++)
                    {
                        objWriter.WriteLine(header.ElementAt(i));
                    }
                    for (int i = 0; i < landscape.Count; i++)
                    {
                        objWriter.WriteLine(landscape.ElementAt(i));
                    }
                    for (int i = 0; i < solvono08.Count; i++)
                    {
                        objWriter.WriteLine(solvono08.ElementAt(i));
                    }
                    for (int i = 0; i < lbl08.Count; i++)
                    {
                        objWriter.WriteLine(lbl08.ElementAt(i));
                    }
                }





                //-------------autobat to convert ps to pdf-------------
                using (StreamWriter objWriter2 = new StreamWriter(path+ "solvono_perusahaan.bat"))
                {
                    // Runs Ghostscript's console executable, with -I pointing at its bundled
                    // resource folder. -dBATCH and -dNOPAUSE make it exit after the last page
                    // without waiting for input, and -q suppresses its banner. -sDEVICE=pdfwrite
                    // with -sOutputFile turns Allp.ps into the named PDF. The input and output
                    // paths are literals, so they must be kept in step with path and the Allp.ps
                    // name used above.
                    string batchLine = @"c:\xampp\htdocs\dorranex_DEVEL\PostScript\gs\gswin32c.exe -Ic:/xampp/htdocs/dorranex_DEVEL/Postscript/gs/ -dBATCH -q -dNOPAUSE -sDEVICE=pdfwrite -sOwnerPassword=OWNER_PASSWORD_PLACEHOLDER   -sOutputFile=C:/xampp/htdocs/dorranex_DEVEL/PostScript/fak_perusahaan.pdf C:/xampp/htdocs/dorranex_DEVEL/PostScript/Allp.ps";
                    objWriter2.WriteLine(batchLine);
                }


            }
            catch (Exception e)
            {
                // Reported the same way as a read error, with two modal boxes shown one after the
                // other.
                MessageBox.Show("ga bisa tulis:");
                MessageBox.Show(e.Message);
                // This also covers a failure while writing the batch file after Allp.ps was
                // already written. In that case Load skips the conversion even though the
                // PostScript file exists.
                return false;
            }
            // True means both Allp.ps and the batch file were written and closed.
            return true;

        }



        /// <summary>
        /// InitializeComponent hooks Load to Form1_Load, so the whole job starts when
        /// Application.Run in Program shows this form.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The whole job runs during Load, before the form is ever shown. The steps must stay in
        /// order: read, write, convert, exit. A read or write that fails stops the job before the
        /// conversion, so no PDF is made from partial or stale files, and the exit code is 1.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The || short-circuits, so if reading fails the writer is never called and the
            // Allp.ps and batch file already on disk are left untouched.
            if (!ObjStreamReader() || !ObjStreamWriter())
            {
                Environment.ExitCode = 1;
                // Calling Exit during Load makes Application.Run in Program return, and the
                // process ends with the exit code set just above.
                Application.Exit();
                // Application.Exit does not stop the current method. Without this return, Load
                // would go on to start the conversion after a failure.
                return;
            }

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            // Redirecting standard output requires UseShellExecute to be false. With both
            // settings, the batch output goes into a pipe owned by this process instead of
            // appearing in a console.
            process.StartInfo.UseShellExecute = false;
            // This path has to point at the same file the writer creates from path. Windows paths
            // are case-insensitive, so the differing case still resolves to the same file.
            process.StartInfo.FileName = @"c:\xampp\htdocs\dorranex_DEVEL\PostScript\solvono_perusahaan.bat";
            // Left empty because the batch file already carries the whole command line.
            process.StartInfo.Arguments = "";
            process.StartInfo.RedirectStandardOutput = true;
            process.Start();
            // Waits for Ghostscript to finish before exiting, so the PDF is complete when the
            // process ends. A failed conversion is passed on as the program's exit code.
            process.WaitForExit();
            // This is the batch process's exit code, which cmd takes from its last command, the
            // Ghostscript call.
            Environment.ExitCode = process.ExitCode;

            // Reached only on the success path. The exit code set above is what the caller of this
            // program sees.
            Application.Exit();
        }
    }
}
