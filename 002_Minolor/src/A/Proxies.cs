namespace A
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;

    // One-line proxies that the obfuscator put around framework members (names.md 2.11).
    // Proxies whose target is a project member are not here: their callers call that member.

    internal static class AG { public static void J(Control control, string text) { control.Text = text; } }
    internal static class AN { public static string J(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); } }
    internal static class AV { public static void J(TcpClient client) { client.Close(); } }
    internal static class CCA { public static IPAddress[] J(IPHostEntry entry) { return entry.AddressList; } }
    internal static class CCO { public static void G(Thread thread) { thread.Start(); } }
    internal static class DCA { public static IPHostEntry J(string host) { return Dns.GetHostEntry(host); } }
    internal static class DY { public static void K(Form form) { form.Close(); } }
    internal static class EOO { public static string J(object first, object second) { return string.Concat(first, second); } }
    internal static class FCA { public static PingReply J(Ping ping, string address, int timeout) { return ping.Send(address, timeout); } }
    internal static class GUA { public static double J(ref TimeSpan span) { return span.TotalMilliseconds; } }
    internal static class HG { public static void G(Control control, bool visible) { control.Visible = visible; } }
    internal static class HOO { public static string J(string first, string second) { return string.Concat(first, second); } }
    internal static class JUA { public static string J(object[] values) { return string.Concat(values); } }
    internal static class KGO { public static void J(ProgressBar bar, int value) { bar.Value = value; } }
    internal static class KUA { public static void J(int milliseconds) { Thread.Sleep(milliseconds); } }
    internal static class LCA { public static PingReply J(Ping ping, IPAddress address, int timeout) { return ping.Send(address, timeout); } }
    internal static class LY { public static void K(Form form, DialogResult result) { form.DialogResult = result; } }
    internal static class MCA { public static double J(ref TimeSpan span) { return span.TotalMilliseconds; } }
    internal static class NCO { public static TimeSpan J(DateTime end, DateTime start) { return end - start; } }
    internal static class NGO { public static int J(ProgressBar bar) { return bar.Value; } }
    internal static class NUA { public static long J(PingReply reply) { return reply.RoundtripTime; } }
    internal static class NV { public static void K(PictureBox box, Image image) { box.Image = image; } }
    internal static class OCA { public static void J(ProgressBar bar, int maximum) { bar.Maximum = maximum; } }
    internal static class OEU { public static void J(Thread thread) { thread.Abort(); } }
    internal static class OY { public static DateTime J() { return DateTime.Now; } }
    internal static class PNU { public static Thread H; }
    internal static class QCA { public static TcpClient J() { return new TcpClient(); } }
    internal static class QY { public static string J(string first, object second) { return string.Concat(first, second); } }
    internal static class RCA { public static bool J(TcpClient client) { return client.Connected; } }
    internal static class RRA { public static bool G(Control control) { return control.IsHandleCreated; } }
    internal static class SK { public static DialogResult G(Form form) { return form.ShowDialog(); } public static void K(ProcessStartInfo info) { Process.Start(info); } }
    internal static class SUA { public static long J(long first, long second) { return Math.Max(first, second); } }
    internal static class UCO { public static bool J(Thread thread, int milliseconds) { return thread.Join(milliseconds); } }
    internal static class UKU { public static object[] H(int length) { return new object[length]; } }
    internal static class VUA { public static void J(string text) { MessageBox.Show(text); } }
    internal static class WNO { public static ProcessStartInfo J(string fileName) { return new ProcessStartInfo(fileName); } }
    internal static class WYU { public static Minolor.NetworkTestDialog H; }
    internal static class XUA { public static IPStatus J(PingReply reply) { return reply.Status; } }
    internal static class YAO { public static string J(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); } }
    internal static class YUA { public static long J(long value) { return Math.Abs(value); } }
    internal static class ZAO { public static string J(Exception exception) { return exception.Message; } }
    internal static class ZEU { public static void J(TcpClient client, IPAddress address, int port) { client.Connect(address, port); } }
}
