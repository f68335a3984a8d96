using System;
using System.Collections.Generic;
using System.IO;
using MemProgram4;
using Xunit;

namespace DAvE.Tests
{
	/// <summary>
	/// Flash download through MemProgram4's MemToolClass as the control panel calls it (LoadConfiguration,
	/// GetSupportedTargets, Download with its events), with the stand-in programming server
	/// (stubs/MemToolServer) writing the board's flash image.
	/// </summary>
	public class FlashTests : IDisposable
	{
		private readonly string dir;
		private readonly MemToolClass tool = new MemToolClass();
		private readonly List<string> events = new List<string>();

		public FlashTests()
		{
			// The programmer's installed configuration and target file, copied to a scratch folder.
			string installed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "KB", "AddIns", "ControlPanel", "MemProgram4");
			dir = Path.Combine(Path.GetTempPath(), "flash" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Targets"));
			File.Copy(Path.Combine(installed, "MemProgram4.xml"), Path.Combine(dir, "MemProgram4.xml"));
			File.Copy(Path.Combine(installed, "Targets", "MotorBoard.cfg"), Path.Combine(dir, "Targets", "MotorBoard.cfg"));

			Assert.True(tool.LoadConfiguration(Path.Combine(dir, "MemProgram4.xml")));
			tool.DownloadInit += delegate { events.Add("init"); };
			tool.DownloadProgress += delegate(int p) { events.Add(p.ToString()); };
			tool.DownloadResult += delegate(bool ok) { events.Add(ok ? "ok" : "failed"); };
			tool.DownloadReset += delegate { events.Add("reset"); };
		}

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch { }
		}

		private string Hex(params string[] records)
		{
			string path = Path.Combine(dir, "app.hex");
			File.WriteAllLines(path, records);
			return path;
		}

		[Fact]
		public void DownloadProgramsTheHexBytesIntoTheBoardFlash()
		{
			string target = tool.GetSupportedTargets()[0];
			// Linear address 0x00C0, then 4 bytes at 0x0010 and 2 at 0x2000 (second sector).
			string hex = Hex(":0200000400C03A", ":04001000DEADBEEFB4", ":02200000123498", ":00000001FF");

			tool.Download(hex, "COM2", 19200, target);

			Assert.Equal(new[] { "init", "10", "15", "35", "55", "95", "98", "100", "ok", "reset" }, events.ToArray());
			byte[] flash = File.ReadAllBytes(Path.Combine(dir, "Targets", "MotorBoard.flash"));
			Assert.Equal(8 * 0x2000, flash.Length);
			Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, new ArraySegment<byte>(flash, 0x10, 4));
			Assert.Equal(new byte[] { 0x12, 0x34 }, new ArraySegment<byte>(flash, 0x2000, 2));
			Assert.Equal(0xFF, flash[0x14]);
			// The target file now names the port and baud rate of the download.
			string cfg = File.ReadAllText(Path.Combine(dir, "Targets", "MotorBoard.cfg"));
			Assert.Contains("BaudRate=19200\nPortNum=2", cfg);
		}

		[Fact]
		public void BrokenHexRecordEndsWithAFailedResult()
		{
			string hex = Hex(":04001000DEADBEEFB5", ":00000001FF");

			Exception e = Assert.ThrowsAny<Exception>(() => tool.Download(hex, "COM1", 19200, tool.GetSupportedTargets()[0]));

			Assert.Contains("hex file", e.Message);
			Assert.Equal(new[] { "init", "10", "15", "35", "failed", "reset" }, events.ToArray());
		}

		[Fact]
		public void MissingHexFileEndsWithAFailedResult()
		{
			Assert.ThrowsAny<Exception>(() => tool.Download(Path.Combine(dir, "none.hex"), "COM1", 19200, tool.GetSupportedTargets()[0]));

			Assert.Contains("failed", events);
			Assert.Equal("reset", events[events.Count - 1]);
		}
	}
}
