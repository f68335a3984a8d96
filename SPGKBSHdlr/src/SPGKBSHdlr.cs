/*
 * Creates and opens spreadsheet-backed project files with the .davx extension by copying a
 * template file, rewriting its first eight bytes, and loading it into one workbook set that every
 * instance of the class shares. OpenZENNEDEX must set the template path before CreateProject can
 * copy it. Both CreateProject and OpenProject write excelEncrypt over the file start before
 * calling OpenBook. CloseZENNEDEX writes zeros over those bytes, clears the Hidden attribute and
 * closes the workbook. Errors go to the workspace error handler, and the methods return null or
 * false instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;
using SpreadsheetGear;
using iDAvE;
using DAvEDriveFxCore;

namespace SPGKBSHdlr
{
    public class SPGKBSHdlr : IKBS, IDisposable
	{
		public static String SPGZennedexExtn = ".davx";

		/// <summary>
		/// Eight bytes written over the start of a project file by ExcelDecrypt so the engine can
		/// open it; CloseZENNEDEX replaces them with zeros.
		/// </summary>
		byte[] excelEncrypt = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        public String projfile;		
        String ZENNEDEX;
        String projdir;
        String password;

        object			oMissing = System.Reflection.Missing.Value;                               

		/// <summary>
		/// Static, so every handler instance uses one workbook set. Open creates it only while it
		/// is null, and disposing any instance tears it down for all of them.
		/// </summary>
		static IWorkbookSet spgExcel = null;
		/// <summary>
		/// Per-instance flag, so a second Dispose call on the same object does nothing even after
		/// another instance has rebuilt spgExcel.
		/// </summary>
		private bool isDisposed;

		private object errLog;
		/// <summary>
		/// The host's error handler, set by the program once the handler is loaded.
		/// </summary>
		public object ErrLog
		{
			get { return errLog; }
			set { errLog = value; }
		}


		public iDAvE.IKBSProject CreateProject(String projdir, String projname, String password)
		{
		    iDAvE.IKBSProject proj = null;
            try
            {
                // The arguments are stored before the file work starts, so they stay set even if a
                // later step fails and null is returned.
                this.password = password;
                this.projdir = projdir;
                this.projfile = projdir + @"\" + projname + SPGZennedexExtn;
                // projdir and projname are joined with no separator, so projdir must end with one:
                // "C:\p\" plus "a" gives "C:\p\a.davx".
                this.projfile = projdir + projname + SPGZennedexExtn;
                File.Delete(this.projfile);								    //kill existing one
                // ZENNEDEX is null until OpenZENNEDEX has run. In that case Copy throws, and the
                // catch below reports the error and returns null.
                File.Copy(ZENNEDEX, projfile, true);							    //copy	
                FileInfo fileInfo = new FileInfo(projfile);
                // The header must be rewritten before OpenBook loads the copy. ExcelDecrypt
                // reports its own errors and does not rethrow, so opening goes ahead even if the
                // write failed.
                ExcelDecrypt(ref fileInfo);
                proj = new SPGKBSProjectHdlr(projfile, OpenBook(projfile, password), this.ZENNEDEX);
            }
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "CreateProject", e.Message, Severity.stError);
                return null;
            }
            return proj;
		}

		public iDAvE.IKBSProject OpenProject(String projfile, String password)
		{ 
            iDAvE.IKBSProject proj = null;
            try
            {
                this.password = password;
                // A missing file yields null without any message, unlike an exception.
                if (File.Exists(projfile))
                {
                    FileInfo fileInfo = new FileInfo(projfile);
                    // Unlike in CreateProject, projdir here comes from FullName and so has no
                    // trailing separator.
                    this.projdir = fileInfo.Directory.FullName;
                    this.projfile = projfile;
                    ExcelDecrypt(ref fileInfo);
                    proj = new SPGKBSProjectHdlr(projfile, OpenBook(projfile, password), this.ZENNEDEX);
                }
            }
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "OpenProject", e.Message, Severity.stError);
                return null;
            }
            return proj;
		}

        public bool OpenZENNEDEX(String kbspath)
        {
            // Only records the template path. No check is made that the file exists until
            // CreateProject copies it.
            this.ZENNEDEX = kbspath;
            return true;
        }

        public bool CloseZENNEDEX(String ProjPath, Boolean bForceClose)
        {
            if (File.Exists(ProjPath))
            {
                FileInfo fileInfo = new FileInfo(ProjPath);
                ExcelEncrypt(ref fileInfo);
                File.SetAttributes(ProjPath, File.GetAttributes(ProjPath) & ~FileAttributes.Hidden);
                // bForceClose is passed on as CloseBook's save flag, so true saves the workbook
                // before closing it. If the file is missing, the method returns true and no book
                // is closed.
                return CloseBook(ProjPath, bForceClose);
            }
            return true;
        }

		public SPGKBSHdlr()
		{
			Open();
		}

		~SPGKBSHdlr()
		{
			Dispose(false);
		}

		private String GetZENNEDEXName(String kbspath)
		{
			char[] delimiterChars = { '\\' };
			String name = "";
			foreach(String s in kbspath.Split(delimiterChars))
			{
				name = s;
			}
			{
				int len = name.LastIndexOf(".");
				if(len >= 0)
				name = name.Remove(len, name.Length - len); 
			}
			return name;
		}

		private bool Open()
		{
            if (spgExcel == null)
            {
                // The eleven function singletons are added only when the set is first created.
                // Dispose removes the same eleven.
                spgExcel = Factory.GetWorkbookSet();
                spgExcel.Workbooks.WorkbookSet.Add(Decimal2Hex.Decimal2HexSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(Hex2Decimal.Hex2DecimalSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(Bin2Decimal.Bin2DecimalSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(Decimal2Bin.Decimal2BinSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(IsHex.IsHexSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(IsInteger.IsIntegerSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(IsBinary.IsBinarySingleton);
                spgExcel.Workbooks.WorkbookSet.Add(TrimBinaryBase.TrimBinaryBaseSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(AddFramerPatternSeparator.AddFramerPatternSeparatorSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(GapBefore.GapBeforeSingleton);
                spgExcel.Workbooks.WorkbookSet.Add(StringReverse.StringReverseSingleton);
            }
			return true;
		}


        public IWorkbook OpenBook(String bookPath, String password)
        {
            IWorkbook workbook = null;
            try
            {
                // The workbook is registered in the shared set under its path. CloseBook later
                // finds it by that same path string.
                workbook = spgExcel.Workbooks.Open(bookPath);
            }
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "OpenBook", e.Message, Severity.stError);
                return null;
            }
            return workbook;
        }


        public bool CloseBook(String ZENNEDEXProjectfile, Boolean bSaveProject)
        {
            try
            {
                // Returns true when no set exists. Only an exception from the lookup, save or
                // close gives false.
                if (spgExcel != null)
                    if (spgExcel.Workbooks[ZENNEDEXProjectfile] != null)
                    {
                        if (bSaveProject)
                            spgExcel.Workbooks[ZENNEDEXProjectfile].Save();
                        spgExcel.Workbooks[ZENNEDEXProjectfile].Close();
                    }
            }
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "CloseBook", e.Message, Severity.stError);
                return false;
            }
            return true;
        }

        void ExcelDecrypt(ref FileInfo fi)
        {
            try
            {
                // OpenWrite does not truncate, so only the first eight bytes are replaced and the
                // rest of the file is kept.
                Stream writer = fi.OpenWrite();
                writer.Seek(0, SeekOrigin.Begin);
                writer.Write(excelEncrypt, 0, excelEncrypt.Length);
                writer.Close();
            }
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "ExcelDecrypt", e.Message, Severity.stError);
            }
        }

        void ExcelEncrypt(ref FileInfo fi)
		{
			try
			{
				// Zeros take the place of the header that ExcelDecrypt wrote. CloseZENNEDEX does
				// this before closing the book.
				byte[] excelDecrypt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };				
				Stream writer =	fi.OpenWrite();
				writer.Seek(0, SeekOrigin.Begin);
				writer.Write(excelDecrypt, 0, excelDecrypt.Length);
				writer.Close();
			}
            catch (System.Exception e)
            {
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "ExcelEncrypt", e.Message, Severity.stError);
            }
		}

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the managed cleanup has just run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            //Dispose only once
            if (isDisposed)
                //return if already disposed
                return;
            try
            {
                // The shared set is torn down only on an explicit Dispose. The finalizer path just
                // marks the instance as disposed.
                if (disposing && spgExcel != null)
                {
                    spgExcel.Workbooks.WorkbookSet.Remove(Decimal2Hex.Decimal2HexSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(Hex2Decimal.Hex2DecimalSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(Bin2Decimal.Bin2DecimalSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(Decimal2Bin.Decimal2BinSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(IsHex.IsHexSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(IsInteger.IsIntegerSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(IsBinary.IsBinarySingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(TrimBinaryBase.TrimBinaryBaseSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(AddFramerPatternSeparator.AddFramerPatternSeparatorSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(GapBefore.GapBeforeSingleton);
                    spgExcel.Workbooks.WorkbookSet.Remove(StringReverse.StringReverseSingleton);
                    spgExcel.Workbooks.Close();
                    ((IDisposable)spgExcel).Dispose();
                    try
                    {
                        // ReleaseComObject is wrapped on its own, so a failure there does not stop
                        // spgExcel from being cleared.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(spgExcel);
                    }
                    catch { }
                    spgExcel = null;
                }
            }
            catch (System.Exception exception)
            {
                // If cleanup fails partway, the set is still disposed and cleared, so the next
                // constructor builds a fresh one.
                WorkspaceMgr.Instance.ErrHandler.ShowError("SPGKBSHdlr", "Dispose", exception.Message, Severity.stError);
                ((IDisposable)spgExcel).Dispose();
                spgExcel = null;
            }
            isDisposed = true;
        }
    }
}
