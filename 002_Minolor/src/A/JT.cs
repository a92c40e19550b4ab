/*
 * Loads a theme from a binary file in the working directory into shared static bitmaps, icons,
 * strings, flags and colors. GA starts the work: unless an override file exists, a background STA
 * thread asks ZA whether the server's version string differs from the local one, lets WA download
 * the file if so, copies the per-user file onto the active theme file, and calls EA. EA reads the
 * fields in a fixed order, checks a modulo-251 checksum over every byte after the first, and
 * publishes the values only on a match. A failed checksum outside the override case deletes both
 * files and refetches once through GA.
 */
using System;
using System.IO;
using System.Collections.Generic;

using System.Drawing;

using System.Threading;

using System.Net;

using Minolor.Infrastructure.Log;

using Minolor.Infrastructure;

using Program = Minolor.Program;

using Properties = Minolor.Properties;

namespace A
{
	/// <summary>
	/// All state is static, so values EA publishes are process-wide; when GA uses its worker
	/// thread, they are written from that thread.
	/// </summary>
	internal static class JT
	{
		public static Bitmap H;

		public static Bitmap J;

		public static Bitmap G;

		public static Bitmap K;

		/// <summary>
		/// FO, OO, AO and UO are set only when the block read into array10 is non-empty, and pass
		/// through ImageHelper.Prepare.
		/// </summary>
		public static Bitmap FO;

		public static Bitmap OO;

		public static Bitmap AO;

		public static Bitmap UO;

		/// <summary>
		/// CO through EO are tinted copies of resource icons, set only when flag bit 6 is on.
		/// </summary>
		public static Bitmap CO;

		public static Bitmap DO;

		public static Bitmap LO;

		public static Bitmap RO;

		public static Bitmap MO;

		public static Bitmap QO;

		public static Bitmap PO;

		public static Bitmap BO;

		public static Bitmap TO;

		public static Bitmap ZO;

		public static Bitmap WO;

		public static Bitmap EO;

		public static Bitmap IO;

		/// <summary>
		/// HO, VO and JO come from the fifth to seventh length-prefixed blocks; an empty block
		/// gives null.
		/// </summary>
		public static Icon HO;

		public static Icon VO;

		public static Icon JO;

		/// <summary>
		/// GO holds the string after the checksum byte; KO holds the string after the flags byte.
		/// </summary>
		public static string GO;

		public static string KO;

		/// <summary>
		/// NO through OA mirror flag bits 0 to 5, and AA mirrors bit 7.
		/// </summary>
		public static bool NO;

		public static bool SO;

		public static bool YO;

		public static bool XO;

		public static bool FA;

		public static bool OA;

		public static bool AA;

		/// <summary>
		/// The ten colors are the last ten Int32 ARGB values in the file, and are reset to
		/// Color.Empty when flag bit 6 is off.
		/// </summary>
		public static Color UA;

		public static Color CA;

		public static Color DA;

		public static Color LA;

		public static Color RA;

		public static Color MA;

		public static Color QA;

		public static Color PA;

		public static Color BA;

		public static Color TA;

		// Set once a bad checksum has refetched the theme; a good load clears it.
		private static bool refetched;

		/// <summary>
		/// Returns true when the server copy's version string differs from the local one; a missing
		/// or unreadable local file leaves the version at "", so any server string counts as newer,
		/// while a network failure returns false after logging.
		/// </summary>
		private static bool ZA(string H)
		{
			bool c = false;
			try
			{
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3397) + H, LogType.Info, LoggedFor.Developer);
				// Builds the per-user file name from the user name; WA, EA and GA repeat this
				// exact transform, so all four must change together to keep naming the same file.
				H = H.Replace(EmbeddedStrings.Get(3454), "").Replace(EmbeddedStrings.Get(3469), "").Replace(EmbeddedStrings.Get(3486), "") + EmbeddedStrings.Get(3489);
				string path = Path.Combine(Environment.CurrentDirectory, H);
				string version = "";
				try
				{
					if (File.Exists(path))
					{
						using (FileStream input = new FileStream(path, FileMode.Open))
						{
							using (BinaryReader binaryReader = new BinaryReader(input))
							{
								// The first byte is EA's checksum byte and is skipped; the version
								// string follows it.
								binaryReader.ReadByte();
								version = binaryReader.ReadString();
							}
						}
					}
				}
				catch
				{
				}
				using (WebClient webClient = new WebClient())
				{
					webClient.Proxy = WebRequest.DefaultWebProxy;
					using (Stream input2 = webClient.OpenRead(EmbeddedStrings.Get(3498) + H))
					{
						using (BinaryReader binaryReader2 = new BinaryReader(input2))
						{
							binaryReader2.ReadByte();
							string text = binaryReader2.ReadString();
							c = version != text;
						}
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// A message containing a particular embedded text is logged as a warning rather
				// than a full error.
				string text2 = ex.Message;
				if (text2.Contains(EmbeddedStrings.Get(3575)))
				{
					LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3682), LogType.Warning, LoggedFor.Developer);
				}
				else
				{
					LogManager.Log(LogSender.Client, ex.ToString(), LogType.Error, LoggedFor.Developer);
				}
			}
			if (c)
			{
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3769), LogType.Info, LoggedFor.Developer);
			}
			else
			{
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3820), LogType.Info, LoggedFor.Developer);
			}
			return c;
		}

		/// <summary>
		/// Downloads the server copy over the per-user file; errors are only logged, so GA goes on
		/// to use whatever file is present.
		/// </summary>
		private static void WA(string H)
		{
			try
			{
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3877), LogType.Info, LoggedFor.Developer);
				H = H.Replace(EmbeddedStrings.Get(3454), "").Replace(EmbeddedStrings.Get(3469), "").Replace(EmbeddedStrings.Get(3486), "") + EmbeddedStrings.Get(3489);
				string text = Path.Combine(Environment.CurrentDirectory, H);
				Uri uri = new Uri(EmbeddedStrings.Get(3498) + H);
				using (WebClient webClient = new WebClient())
				{
					webClient.Proxy = WebRequest.DefaultWebProxy;
					webClient.DownloadFile(EmbeddedStrings.Get(3498) + H, text);
				}
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3924), LogType.Info, LoggedFor.Developer);
			}
			catch (ThreadAbortException)
			{
				Program.HandleThreadException(false);
			}
			catch (Exception ex)
			{
				LogManager.Log(LogSender.Client, ex.ToString(), LogType.Error, LoggedFor.Developer);
			}
		}

		public static void EA()
		{
			try
			{
				LogManager.Log(LogSender.Client, EmbeddedStrings.Get(3983), LogType.Info, LoggedFor.Developer);
				// An override file, when present, is read in place of the active theme file that
				// GA copies.
				string text = Path.Combine(Environment.CurrentDirectory, EmbeddedStrings.Get(4022));
				string text2 = Path.Combine(Environment.CurrentDirectory, EmbeddedStrings.Get(4043));
				if (File.Exists(text2))
				{
					text = text2;
				}
				// These defaults remain when the file is missing or a read stops early, so HA and
				// VA return null for unread blocks.
				byte flags = 0;
				byte b = 0;
				byte[] array = new byte[0];
				byte[] array2 = new byte[0];
				byte[] array3 = new byte[0];
				byte[] array4 = new byte[0];
				byte[] array5 = new byte[0];
				byte[] array6 = new byte[0];
				byte[] array7 = new byte[0];
				byte[] array8 = new byte[0];
				byte[] array9 = new byte[0];
				byte[] array10 = new byte[0];
				byte[] array11 = new byte[0];
				byte[] array12 = new byte[0];
				string text3 = string.Empty;
				string text4 = string.Empty;
				if (File.Exists(text))
				{
					using (FileStream input = File.Open(text, FileMode.Open, FileAccess.Read))
					{
						using (BinaryReader binaryReader = new BinaryReader(input))
						{
							try
							{
								// Layout: checksum byte, string, eight length-prefixed blocks,
								// flags byte, string, four blocks, ten colors; the array numbering
								// does not follow file order (array10 is the eighth block, then
								// array11, array8, array9, array12).
								b = binaryReader.ReadByte();
								text3 = binaryReader.ReadString();
								int num = binaryReader.ReadInt32();
								array = binaryReader.ReadBytes(num);
								int num2 = binaryReader.ReadInt32();
								array2 = binaryReader.ReadBytes(num2);
								int num3 = binaryReader.ReadInt32();
								array3 = binaryReader.ReadBytes(num3);
								int num4 = binaryReader.ReadInt32();
								array4 = binaryReader.ReadBytes(num4);
								int num5 = binaryReader.ReadInt32();
								array5 = binaryReader.ReadBytes(num5);
								int num6 = binaryReader.ReadInt32();
								array6 = binaryReader.ReadBytes(num6);
								int num7 = binaryReader.ReadInt32();
								array7 = binaryReader.ReadBytes(num7);
								int num8 = binaryReader.ReadInt32();
								array10 = binaryReader.ReadBytes(num8);
								flags = binaryReader.ReadByte();
								text4 = binaryReader.ReadString();
								int num9 = binaryReader.ReadInt32();
								array11 = binaryReader.ReadBytes(num9);
								int num10 = binaryReader.ReadInt32();
								array8 = binaryReader.ReadBytes(num10);
								int num11 = binaryReader.ReadInt32();
								array9 = binaryReader.ReadBytes(num11);
								int num12 = binaryReader.ReadInt32();
								array12 = binaryReader.ReadBytes(num12);
								// The colors go straight into the static fields as they are read,
								// before the checksum is checked.
								UA = Color.FromArgb(binaryReader.ReadInt32());
								CA = Color.FromArgb(binaryReader.ReadInt32());
								DA = Color.FromArgb(binaryReader.ReadInt32());
								LA = Color.FromArgb(binaryReader.ReadInt32());
								RA = Color.FromArgb(binaryReader.ReadInt32());
								MA = Color.FromArgb(binaryReader.ReadInt32());
								QA = Color.FromArgb(binaryReader.ReadInt32());
								PA = Color.FromArgb(binaryReader.ReadInt32());
								BA = Color.FromArgb(binaryReader.ReadInt32());
								TA = Color.FromArgb(binaryReader.ReadInt32());
							}
							catch (EndOfStreamException ex)
							{
								LogManager.Log(LogSender.Client, ex.Message, LogType.Warning, LoggedFor.Developer);
							}
							catch (Exception ex2)
							{
								LogManager.Log(LogSender.Client, ex2.ToString(), LogType.Error, LoggedFor.Developer);
							}
						}
					}
					// Sums all bytes after the first, modulo 251; e.g. bytes 200 and 100 give 200,
					// then 300 % 251 = 49, which must equal the stored first byte, so a stored
					// byte of 251 to 255 never matches.
					List<byte> list = new List<byte>(File.ReadAllBytes(text));
					list.RemoveAt(0);
					byte b2 = 0;
					foreach (byte current in list)
					{
						b2 = (byte)((b2 + current) % 251);
					}
					if (b2 == b)
					{
						LogManager.Log(LogSender.Client, EmbeddedStrings.Get(4064), LogType.Info, LoggedFor.Developer);
						JT.refetched = false;
						JT.GO = text3;
						JT.KO = text4;
						JT.H = JT.HA(array);
						JT.J = JT.HA(array2);
						JT.G = JT.HA(array3);
						JT.K = JT.HA(array4);
						JT.IO = JT.HA(array12);
						// When this block is empty the four prepared images keep their earlier
						// values.
						if (array10.Length != 0)
						{
							JT.AO = ImageHelper.Prepare(JT.HA(array10));
							JT.UO = ImageHelper.Prepare(JT.HA(array11));
							JT.FO = ImageHelper.Prepare(JT.HA(array8));
							JT.OO = ImageHelper.Prepare(JT.HA(array9));
						}
						JT.HO = JT.VA(array5);
						JT.VO = JT.VA(array6);
						JT.JO = JT.VA(array7);
						// Example: flags 0x41 turns on NO and the tinting branch and leaves the
						// other flags off.
						JT.NO = JT.JA(flags, 0);
						JT.SO = JT.JA(flags, 1);
						JT.YO = JT.JA(flags, 2);
						JT.XO = JT.JA(flags, 3);
						JT.FA = JT.JA(flags, 4);
						JT.OA = JT.JA(flags, 5);
						if (JT.JA(flags, 6))
						{
							// Each icon is recolored in place by IA; icons 5 to 8 are loaded
							// twice, once tinted with PA and once with BA.
							JT.CO = Properties.Resources.ThemeIcon1;
							JT.IA(JT.CO, JT.MA);
							JT.DO = Properties.Resources.ThemeIcon2;
							JT.IA(JT.DO, JT.MA);
							JT.RO = Properties.Resources.ThemeIcon3;
							JT.IA(JT.RO, JT.MA);
							JT.LO = Properties.Resources.ThemeIcon4;
							JT.IA(JT.LO, JT.MA);
							JT.MO = Properties.Resources.ThemeIcon5;
							JT.IA(JT.MO, JT.PA);
							JT.QO = Properties.Resources.ThemeIcon5;
							JT.IA(JT.QO, JT.BA);
							JT.PO = Properties.Resources.ThemeIcon6;
							JT.IA(JT.PO, JT.PA);
							JT.BO = Properties.Resources.ThemeIcon6;
							JT.IA(JT.BO, JT.BA);
							JT.TO = Properties.Resources.ThemeIcon7;
							JT.IA(JT.TO, JT.PA);
							JT.ZO = Properties.Resources.ThemeIcon7;
							JT.IA(JT.ZO, JT.BA);
							JT.WO = Properties.Resources.ThemeIcon8;
							JT.IA(JT.WO, JT.PA);
							JT.EO = Properties.Resources.ThemeIcon8;
							JT.IA(JT.EO, JT.BA);
						}
						else
						{
							// With bit 6 off, all ten colors read from the file are discarded; the
							// tinted icon fields keep earlier values.
							Color empty = Color.Empty;
							JT.TA = empty;
							JT.BA = empty;
							JT.PA = empty;
							JT.QA = empty;
							JT.MA = empty;
							JT.RA = empty;
							JT.LA = empty;
							JT.DA = empty;
							JT.CA = empty;
							JT.UA = empty;
						}
						JT.AA = JT.JA(flags, 7);
						LogManager.Log(LogSender.Client, EmbeddedStrings.Get(4103), LogType.Info, LoggedFor.Developer);
					}
					else
					{
						LogManager.Log(LogSender.Client, EmbeddedStrings.Get(4142), LogType.Warning, LoggedFor.Developer);
						// A bad override file is only logged, never deleted or refetched.
						if (text != text2)
						{
							File.Delete(text);
							if ((object)Program.login_information != null)
							{
								string path = Program.login_information.UserName.Replace(EmbeddedStrings.Get(3454), "").Replace(EmbeddedStrings.Get(3469), "").Replace(EmbeddedStrings.Get(3486), "") + EmbeddedStrings.Get(3489);
								File.Delete(Path.Combine(Environment.CurrentDirectory, path));
								// Refetches once, so a checksum that keeps failing on the server
								// does not download again without end.
								if (!JT.refetched)
								{
									JT.refetched = true;
									JT.GA(Program.login_information.UserName);
								}
							}
						}
					}
				}
				else
				{
					// With no theme file, only these three images, GO and NO are reset; every
					// other field keeps its earlier value.
					JT.G = (JT.J = (JT.H = null));
					JT.GO = string.Empty;
					JT.NO = false;
					LogManager.Log(LogSender.Client, EmbeddedStrings.Get(4185), LogType.Info, LoggedFor.Developer);
				}
			}
			catch (ThreadAbortException)
			{
				Program.HandleThreadException(false);
			}
			catch (Exception ex3)
			{
				LogManager.Log(LogSender.Client, ex3.ToString(), LogType.Error, LoggedFor.Developer);
			}
		}

		/// <summary>
		/// Keeps each pixel's alpha and replaces its RGB with the tint; e.g. pixel (A128, 10, 20,
		/// 30) with tint (200, 0, 0) becomes (A128, 200, 0, 0).
		/// </summary>
		private static void IA(Bitmap H, Color J)
		{
			for (int i = 0; i < H.Width; i++)
			{
				for (int j = 0; j < H.Height; j++)
				{
					Color pixel = H.GetPixel(i, j);
					H.SetPixel(i, j, Color.FromArgb(pixel.A, J));
				}
			}
		}

		/// <summary>
		/// Decodes the bytes and copies the image into a new Bitmap; null or empty input yields
		/// null.
		/// </summary>
		private static Bitmap HA(byte[] H)
		{
			if (H == null)
			{
				return null;
			}
			if (H.Length == 0)
			{
				return null;
			}
			return new Bitmap(Image.FromStream(new MemoryStream(H)));
		}

		private static Icon VA(byte[] H)
		{
			if (H.Length == 0)
			{
				return null;
			}
			return new Icon(new MemoryStream(H));
		}

		/// <summary>
		/// Tests bit J of H; e.g. H = 0x41, J = 6 gives true.
		/// </summary>
		private static bool JA(byte H, byte J)
		{
			return (H & (1 << J)) != 0;
		}

		public static void GA(string H)
		{
			try
			{
				// With an override file present, no network work happens and EA runs on the
				// calling thread.
				if (!File.Exists(Path.Combine(Environment.CurrentDirectory, EmbeddedStrings.Get(4043))))
				{
					Thread thread = new Thread(delegate()
					{
						try
						{
							if (JT.ZA(H))
							{
								JT.WA(H);
							}
							// This reassigns the captured H, so from here on the lambda sees the
							// file name, not the user name.
							H = H.Replace(EmbeddedStrings.Get(3454), "").Replace(EmbeddedStrings.Get(3469), "").Replace(EmbeddedStrings.Get(3486), "") + EmbeddedStrings.Get(3489);
							string path = Path.Combine(Environment.CurrentDirectory, H);
							string text = Path.Combine(Environment.CurrentDirectory, EmbeddedStrings.Get(4022));
							if (File.Exists(path))
							{
								// A missing per-user file deletes the active file, so EA takes its
								// no-theme branch.
								File.Copy(path, text, true);
							}
							else
							{
								File.Delete(text);
							}
							JT.EA();
						}
						catch (ThreadAbortException)
						{
							Program.HandleThreadException(false);
						}
						catch (Exception ex)
						{
							LogManager.Log(LogSender.Client, ex.ToString(), LogType.Error, LoggedFor.Developer);
						}
					});
					// IsBackground stops the worker from keeping the process alive, and the
					// apartment state is set before Start, as .NET requires.
					thread.IsBackground = true;
					thread.SetApartmentState(ApartmentState.STA);
					thread.Start();
					// After 5000 ms GA returns even if the worker is still running, so EA may
					// finish later.
					bool flag = thread.Join(5000);
				}
				else
				{
					JT.EA();
				}
			}
			catch (ThreadAbortException)
			{
				Program.HandleThreadException(false);
			}
			catch (Exception ex2)
			{
				LogManager.Log(LogSender.Client, ex2.ToString(), LogType.Error, LoggedFor.Developer);
			}
		}
	}
}
