// Stand-in for the service controller of System.ServiceProcess, whose service list Mono leaves
// unimplemented on Unix (the designer base asks it whether the web server runs). Compiled into the
// library like ControlDesigner.cs, with only the members that the designer base calls: the
// services are this machine's init scripts, running while the process of their pid file lives.
using System.Collections.Generic;
using System.IO;

namespace System.ServiceProcess
{
	public class ServiceController
	{
		private readonly string _serviceName;

		private ServiceController(string serviceName)
		{
			_serviceName = serviceName;
		}

		public string ServiceName
		{
			get { return _serviceName; }
		}

		public ServiceControllerStatus Status
		{
			get
			{
				string pidFile = Path.Combine("/run", _serviceName + ".pid");
				int pid;
				if (File.Exists(pidFile) && int.TryParse(File.ReadAllText(pidFile).Trim(), out pid) && Directory.Exists("/proc/" + pid))
					return ServiceControllerStatus.Running;
				return ServiceControllerStatus.Stopped;
			}
		}

		public static ServiceController[] GetServices()
		{
			List<ServiceController> services = new List<ServiceController>();
			if (Directory.Exists("/etc/init.d"))
				foreach (string script in Directory.GetFiles("/etc/init.d"))
					services.Add(new ServiceController(Path.GetFileName(script)));
			return services.ToArray();
		}
	}
}
