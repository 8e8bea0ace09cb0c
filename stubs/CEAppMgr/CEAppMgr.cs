// Stand-in for CEAppMgr.exe, the Windows CE Application Manager that installs a setup (.ini) on
// the cradled device: it can't be had here. It prints what it was given and exits 0.
using System;

class CEAppMgr
{
	static int Main(string[] args)
	{
		if (args.Length == 0)
			Console.WriteLine("CE Application Manager: opened with no setup file");
		else
			Console.WriteLine("CE Application Manager: setup file " + args[0]);
		return 0;
	}
}
