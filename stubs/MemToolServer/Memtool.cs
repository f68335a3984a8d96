// Stand-in for the flash-programming COM server (coclasses UDEMemtool / UDEFlashMod of
// MEMTOOLSERVERLib) that MemProgram4 drives to program the board's flash over its RS232
// bootstrap loader. COM servers can't run on Mono and the server isn't here, so this managed class
// implements MEMTOOLSERVERLib's interfaces (the members MemProgram4 calls) and programs a simulated flash: the target
// .cfg given to Init describes the flash (start, sector size, number of sectors) and names the
// image file that holds the board's flash; sectors are erased to 0xFF, the Intel HEX file's records
// are parsed and checked, and ProgramSections writes their bytes into the image.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using MEMTOOLSERVERLib;

namespace MemToolServer
{
	public class Memtool : UDEMemtool
	{
		private Dictionary<string, string> config;
		private string configDir;
		private FlashMod flashMod;
		private bool connected;
		private readonly List<HexSection> fileSections = new List<HexSection>();

		private event _DUDEMemtoolEvents_OnNextFlashModEventHandler nextFlashMod;
		private event _DUDEMemtoolEvents_OnProgressChangedEventHandler progressChanged;
		private event _DUDEMemtoolEvents_OnNextOperationEventHandler nextOperation;
		private event _DUDEMemtoolEvents_OnDisconnectTargetEventHandler disconnectTarget;
		private event _DUDEMemtoolEvents_OnTargetConnectedEventHandler targetConnected;

		// Reads the target configuration (key=value lines; [sections] and ';' comments skipped).
		public void Init(string Val)
		{
			config = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string raw in File.ReadAllLines(Val))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.Length == 0 || line[0] == ';' || line[0] == '[' || eq < 0)
					continue;
				config[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
			configDir = Path.GetDirectoryName(Path.GetFullPath(Val));
			flashMod = new FlashMod(this,
				Path.Combine(configDir, Setting("FlashImage")),
				Number(Setting("FlashStart")), Number(Setting("SectorSize")), (int)Number(Setting("NumOfSectors")));
		}

		public void Cleanup()
		{
			connected = false;
			flashMod = null;
			fileSections.Clear();
			config = null;
		}

		// The bootstrap link: the port and baud rate the target file names.
		public int ConnectTarget()
		{
			if (config == null)
				throw new InvalidOperationException("Init was not called.");
			int port;
			long baud = Number(Setting("BaudRate"));
			// No serial port is opened here: the link counts as up whenever PortNum parses as 1 to
			// 9 and BaudRate is 1 to 115200, whereas the real server has to reach the board's
			// bootstrap loader over that port.
			if (!int.TryParse(Setting("PortNum"), out port) || port < 1 || port > 9 || baud <= 0 || baud > 115200)
				throw new IOException("No bootstrap loader answers on port " + Setting("PortNum") + " at " + baud + " baud.");
			connected = true;
			if (targetConnected != null)
				targetConnected();
			return 1;
		}

		public void DisconnectTarget()
		{
			if (connected && disconnectTarget != null)
				disconnectTarget();
			connected = false;
		}

		public UDEFlashMod GetFlashMod(object Index)
		{
			if (!connected)
				throw new InvalidOperationException("Target not connected.");
			if (Convert.ToInt32(Index) != 0)
				throw new ArgumentOutOfRangeException("Index", "The target has one flash module.");
			if (nextFlashMod != null)
				nextFlashMod("Flash");
			return flashMod;
		}

		// Reads an Intel HEX file into sections of contiguous bytes.
		public void OpenFile(string File, int AddImmediately, object Offset)
		{
			Operation("Reading " + Path.GetFileName(File));
			fileSections.Clear();
			fileSections.AddRange(HexSection.Read(File));
			if (AddImmediately != 0)
				AddFileSections(0);
		}

		public void SelectAllFileSections()
		{
			foreach (HexSection s in fileSections)
				s.Selected = true;
		}

		// Hands the (selected) file sections to the flash module; returns how many.
		public int AddFileSections(int SelectedOnly)
		{
			int n = 0;
			foreach (HexSection s in fileSections)
			{
				if (SelectedOnly == 0 || s.Selected)
				{
					flashMod.Sections.Add(s);
					n++;
				}
			}
			return n;
		}

		internal void Operation(string text)
		{
			if (nextOperation != null)
				nextOperation(text);
		}

		internal void Progress(int percent)
		{
			if (progressChanged != null)
				progressChanged(percent);
		}

		private string Setting(string key)
		{
			string value;
			if (!config.TryGetValue(key, out value))
				throw new InvalidDataException("The target file has no " + key + ".");
			return value;
		}

		internal static long Number(string text)
		{
			text = text.Trim();
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				return long.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return long.Parse(text, CultureInfo.InvariantCulture);
		}

		public void add_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler) { nextFlashMod += eventHandler; }
		public void remove_OnNextFlashMod(_DUDEMemtoolEvents_OnNextFlashModEventHandler eventHandler) { nextFlashMod -= eventHandler; }
		public void add_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler) { progressChanged += eventHandler; }
		public void remove_OnProgressChanged(_DUDEMemtoolEvents_OnProgressChangedEventHandler eventHandler) { progressChanged -= eventHandler; }
		public void add_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler) { nextOperation += eventHandler; }
		public void remove_OnNextOperation(_DUDEMemtoolEvents_OnNextOperationEventHandler eventHandler) { nextOperation -= eventHandler; }
		public void add_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler) { disconnectTarget += eventHandler; }
		public void remove_OnDisconnectTarget(_DUDEMemtoolEvents_OnDisconnectTargetEventHandler eventHandler) { disconnectTarget -= eventHandler; }
		public void add_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler) { targetConnected += eventHandler; }
		public void remove_OnTargetConnected(_DUDEMemtoolEvents_OnTargetConnectedEventHandler eventHandler) { targetConnected -= eventHandler; }
	}

	/// <summary>
	/// The target's flash: an image file of NumOfSectors * sectorSize bytes from flashStart on.
	/// </summary>
	public class FlashMod : UDEFlashMod
	{
		private readonly Memtool memtool;
		private readonly string imagePath;
		private readonly long flashStart, sectorSize;
		private readonly int numOfSectors;
		internal readonly List<HexSection> Sections = new List<HexSection>();

		private event _DUDEFlashModEvents_OnProgressChangedEventHandler progressChanged;
		private event _DUDEFlashModEvents_OnNextOperationEventHandler nextOperation;

		internal FlashMod(Memtool memtool, string imagePath, long flashStart, long sectorSize, int numOfSectors)
		{
			this.memtool = memtool;
			this.imagePath = imagePath;
			this.flashStart = flashStart;
			this.sectorSize = sectorSize;
			this.numOfSectors = numOfSectors;
		}

		public int NumOfSectors { get { return numOfSectors; } }

		public void EraseSector(int Index)
		{
			if (Index < 0 || Index >= numOfSectors)
				throw new ArgumentOutOfRangeException("Index");
			Operation("Erasing sector " + Index);
			byte[] image = ReadImage();
			for (long i = Index * sectorSize; i < (Index + 1) * sectorSize; i++)
				image[i] = 0xFF;
			File.WriteAllBytes(imagePath, image);
		}

		// Flash cells only go from 1 to 0: a byte that isn't erased can't take other data.
		public void ProgramSections()
		{
			byte[] image = ReadImage();
			long total = 0, done = 0;
			foreach (HexSection s in Sections)
				total += s.Data.Length;
			foreach (HexSection s in Sections)
			{
				Operation(string.Format("Programming 0x{0:X} ({1} bytes)", s.Start, s.Data.Length));
				if (s.Start < flashStart || s.Start + s.Data.Length > flashStart + numOfSectors * sectorSize)
					throw new InvalidOperationException(string.Format("Section 0x{0:X} lies outside the flash.", s.Start));
				for (int i = 0; i < s.Data.Length; i++)
				{
					long at = s.Start - flashStart + i;
					if ((image[at] & s.Data[i]) != s.Data[i])
						throw new InvalidOperationException(string.Format("Flash at 0x{0:X} is not erased.", s.Start + i));
					image[at] = s.Data[i];
				}
				done += s.Data.Length;
				int percent = total == 0 ? 100 : (int)(done * 100 / total);
				if (progressChanged != null)
					progressChanged(percent);
				memtool.Progress(percent);
			}
			File.WriteAllBytes(imagePath, image);
			Sections.Clear();
		}

		private byte[] ReadImage()
		{
			long size = numOfSectors * sectorSize;
			if (File.Exists(imagePath) && new FileInfo(imagePath).Length == size)
				return File.ReadAllBytes(imagePath);
			// A new board: its flash holds random bits until it is erased.
			byte[] image = new byte[size];
			new Random(1).NextBytes(image);
			return image;
		}

		private void Operation(string text)
		{
			if (nextOperation != null)
				nextOperation(text);
			memtool.Operation(text);
		}

		public void add_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler) { progressChanged += eventHandler; }
		public void remove_OnProgressChanged(_DUDEFlashModEvents_OnProgressChangedEventHandler eventHandler) { progressChanged -= eventHandler; }
		public void add_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler) { nextOperation += eventHandler; }
		public void remove_OnNextOperation(_DUDEFlashModEvents_OnNextOperationEventHandler eventHandler) { nextOperation -= eventHandler; }
	}

	/// <summary>
	/// A run of contiguous bytes of an Intel HEX file.
	/// </summary>
	public class HexSection
	{
		public long Start;
		public byte[] Data;
		public bool Selected;

		// Data (00), end of file (01), extended segment (02) and linear (04) addresses; start
		// addresses (03, 05) are skipped. Every record's checksum is checked.
		public static List<HexSection> Read(string path)
		{
			SortedDictionary<long, byte> bytes = new SortedDictionary<long, byte>();
			long upper = 0;
			bool end = false;
			int lineNo = 0;
			foreach (string raw in File.ReadAllLines(path))
			{
				lineNo++;
				string line = raw.Trim();
				if (line.Length == 0)
					continue;
				if (end)
					break;
				byte[] rec;
				try
				{
					if (line[0] != ':' || line.Length % 2 == 0)
						throw new FormatException();
					rec = new byte[(line.Length - 1) / 2];
					for (int i = 0; i < rec.Length; i++)
						rec[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				}
				catch (FormatException)
				{
					throw new FormatException("Line " + lineNo + " is not an Intel HEX record.");
				}
				byte sum = 0;
				foreach (byte b in rec)
					sum += b;
				if (rec.Length < 5 || rec[0] != rec.Length - 5 || sum != 0)
					throw new FormatException("Line " + lineNo + ": bad record length or checksum.");
				int offset = (rec[1] << 8) | rec[2];
				switch (rec[3])
				{
					case 0:
						for (int i = 0; i < rec[0]; i++)
							bytes[upper + offset + i] = rec[4 + i];
						break;
					case 1:
						end = true;
						break;
					case 2:
						upper = ((rec[4] << 8) | rec[5]) << 4;
						break;
					case 4:
						upper = (long)((rec[4] << 8) | rec[5]) << 16;
						break;
				}
			}
			if (!end)
				throw new FormatException("The file has no end-of-file record.");
			List<HexSection> sections = new List<HexSection>();
			List<byte> run = new List<byte>();
			long start = -1, next = -1;
			foreach (KeyValuePair<long, byte> kv in bytes)
			{
				if (kv.Key != next && run.Count > 0)
				{
					sections.Add(new HexSection { Start = start, Data = run.ToArray() });
					run.Clear();
				}
				if (run.Count == 0)
					start = kv.Key;
				run.Add(kv.Value);
				next = kv.Key + 1;
			}
			if (run.Count > 0)
				sections.Add(new HexSection { Start = start, Data = run.ToArray() });
			return sections;
		}
	}
}
