using System;
using System.Diagnostics;
using System.Collections;
using NetStat;

namespace ElviRen
{
	/// <summary>
	/// Summary description for Process.
	/// </summary>
	public class ProcessInformation
	{
		private String m_pName;
		private int m_pID;
		private String m_pPath;
		private ArrayList m_ports = new ArrayList();

		public ProcessInformation(String pName, int pID, String pPath)
		{
			m_pName = pName;
			m_pID = pID;
			m_pPath = pPath;
		}

		public String PName
		{
			get
			{
				return m_pName;
			}
			set
			{
				m_pName = value;
			}
		}

		public int PID
		{
			get
			{
				return m_pID;
			}
			set
			{
				m_pID = value;
			}
		}

		public String PPath
		{
			get
			{
				return m_pPath;
			}
			set
			{
				m_pPath = value;
			}
		}

		public ArrayList Ports
		{
			get
			{
				return m_ports;
			}
			set
			{
				m_ports = value;
			}
		}

		/// <summary>
		/// ToString is overriden to display only the Exe Name
		/// </summary>
		public override String ToString()
		{
			return m_pName;
		}
	}

	/// <summary>
	/// Contains only 2 fields Protocol and Port
	/// </summary>
	public class PortInfo
	{
		private String m_protocol;
		/// <summary>
		/// Kept as text because it is built from LocalPort.ToString().
		/// </summary>
		private String m_port;

		public PortInfo(String protocol, String port)
		{
			m_protocol = protocol;
			m_port = port;
		}

		public String Protocol
		{
			get
			{
				return m_protocol;
			}
			set
			{
				m_protocol = value;
			}
		}

		public String Port
		{
			get
			{
				return m_port;
			}
			set
			{
				m_port = value;
			}
		}
	}




	public class ProcessExplorer
	{
		public ProcessExplorer()
		{
		}

		/// <summary>
		/// Get All the Processes that are Running On the Machine and list them in
		/// an ArrayList
		/// </summary>
		public static ArrayList GetSqlProcesses()
		{
			ArrayList processes = new ArrayList();

			// Get all the Processes
			Process[] ps = Process.GetProcesses();
			foreach (Process p in ps)
			{
				// Matching is by substring on the lowercased name, so any process whose name
				// contains "sqlservr" is taken.
				if (p.ProcessName.ToLower().Contains("sqlservr") == true)
				{
					// except it to throw an exception if
					// 1. There is a process without a Main Module like "System"
					// 2. Trying to access a process that doesnt exist any more
					try
					{
						// Name and path are stored lowercased; a process that can't be read is
						// skipped silently, so the list may be shorter than the matches.
						ProcessInformation myPI = new ProcessInformation(p.ProcessName.ToLower(), p.Id, p.MainModule.FileName.ToLower());
						processes.Add(myPI);
					}
					catch{}
				}
			}

			// For all the processes we've just created, associate
			// their Ports with them.
			// 
			// This code retrieves the Network Information which will include
			// the Ports that a Process is using. It contains a table of all
			// the connections made by the Machine and external systems
			AssociatePorts(processes);

			// Returns an empty list when nothing matches; never null.
			return processes;
		}

		private static void  AssociatePorts(ArrayList processes)
		{
			// Every table row is compared with every collected process, and each matching row adds
			// its own PortInfo with no duplicate check.
			NetStat.TcpTable tcps = new TcpTable();
			IEnumerator rowEnum = tcps.TcpRows.GetEnumerator();
			while (rowEnum.MoveNext())
			{
				TcpTable.TcpRow tcpRow = (TcpTable.TcpRow) rowEnum.Current;
				IEnumerator enumer = processes.GetEnumerator();
				while (enumer.MoveNext())
				{
					ProcessInformation procInfo = (ProcessInformation) enumer.Current;
					if (procInfo.PID == tcpRow.ProcessId)
					{
						procInfo.Ports.Add(new PortInfo("Tcp Mod.", tcpRow.LocalPort.ToString()));
					}
				}
			}
			// UDP entries are appended after the TCP ones, so Ports always lists TCP rows first.
			NetStat.UdpTable udps = new UdpTable();
			rowEnum = udps.UdpRows.GetEnumerator();
			while (rowEnum.MoveNext())
			{
				UdpTable.UdpRow udpRow = (UdpTable.UdpRow) rowEnum.Current;
				IEnumerator enumer = processes.GetEnumerator();
				while (enumer.MoveNext())
				{
					ProcessInformation procInfo = (ProcessInformation) enumer.Current;
					if (procInfo.PID == udpRow.ProcessId)
					{
						procInfo.Ports.Add(new PortInfo("Udp Mod.", udpRow.LocalPort.ToString()));
					}
				}
			}
		}
	}
}
