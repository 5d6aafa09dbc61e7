// Stands in for the Windows NetStat library (the TCP and UDP tables with each socket's owning
// process): a replacement that reads /proc/net and maps socket inodes to process ids through the
// "socket:[inode]" links in /proc/<pid>/fd.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NetStat
{
	public class TcpTable
	{
		public class TcpRow
		{
			public int ProcessId { get; internal set; }

			public int LocalPort { get; internal set; }
		}

		private readonly List<TcpRow> rows = new List<TcpRow>();

		/// <summary>
		/// Every TCP socket, IPv4 and IPv6, in any state.
		/// </summary>
		public TcpTable()
		{
			foreach (int[] socket in ProcNet.ReadSockets("/proc/net/tcp", "/proc/net/tcp6"))
			{
				rows.Add(new TcpRow { LocalPort = socket[0], ProcessId = socket[1] });
			}
		}

		public List<TcpRow> TcpRows
		{
			get
			{
				return rows;
			}
		}
	}

	public class UdpTable
	{
		public class UdpRow
		{
			public int ProcessId { get; internal set; }

			public int LocalPort { get; internal set; }
		}

		private readonly List<UdpRow> rows = new List<UdpRow>();

		/// <summary>
		/// Every UDP socket, IPv4 and IPv6.
		/// </summary>
		public UdpTable()
		{
			foreach (int[] socket in ProcNet.ReadSockets("/proc/net/udp", "/proc/net/udp6"))
			{
				rows.Add(new UdpRow { LocalPort = socket[0], ProcessId = socket[1] });
			}
		}

		public List<UdpRow> UdpRows
		{
			get
			{
				return rows;
			}
		}
	}

	internal static class ProcNet
	{
		[DllImport("libc")]
		private static extern int readlink(string path, byte[] buffer, int size);

		/// <summary>
		/// Local port and owning process id of each socket listed in the files; a socket no
		/// readable process holds (such as one in TIME_WAIT) gets process id 0.
		/// </summary>
		internal static List<int[]> ReadSockets(params string[] files)
		{
			Dictionary<string, int> owners = SocketOwners();
			List<int[]> sockets = new List<int[]>();
			foreach (string file in files)
			{
				// The IPv6 files are absent when the kernel has no IPv6.
				if (!File.Exists(file))
				{
					continue;
				}
				string[] lines = File.ReadAllLines(file);
				// Line 0 is the header. Columns: sl, local address:port (hex), remote, state, queues,
				// timer, retransmits, uid, timeout, inode, ...
				for (int i = 1; i < lines.Length; i++)
				{
					string[] columns = lines[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					string local = columns[1];
					int port = Convert.ToInt32(local.Substring(local.LastIndexOf(':') + 1), 16);
					int pid;
					owners.TryGetValue(columns[9], out pid);
					sockets.Add(new int[] { port, pid });
				}
			}
			return sockets;
		}

		/// <summary>
		/// Socket inode -> id of a process holding it.
		/// </summary>
		private static Dictionary<string, int> SocketOwners()
		{
			Dictionary<string, int> owners = new Dictionary<string, int>();
			byte[] buffer = new byte[256];
			foreach (string dir in Directory.GetDirectories("/proc"))
			{
				int pid;
				if (!int.TryParse(Path.GetFileName(dir), out pid))
				{
					continue;
				}
				string[] fds;
				try
				{
					fds = Directory.GetFileSystemEntries(dir + "/fd");
				}
				catch (Exception)
				{
					// The process has ended, or its descriptors belong to another user.
					continue;
				}
				foreach (string fd in fds)
				{
					int length = readlink(fd, buffer, buffer.Length);
					if (length <= 0)
					{
						continue;
					}
					string target = Encoding.ASCII.GetString(buffer, 0, length);
					if (target.StartsWith("socket:["))
					{
						owners[target.Substring(8, target.Length - 9)] = pid;
					}
				}
			}
			return owners;
		}
	}
}
