using System;
using System.IO;
using System.Reflection;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Creates the system configuration (ISysConfig) of a product: the type named by the product
	/// id, from the assembly file at the install path (this assembly when the path is empty), with
	/// the given constructor arguments.
	/// </summary>
	public sealed class SDIProvider
	{
		public object CreateInstance(string productId, string installFilePath, object[] args)
		{
			Assembly asm = string.IsNullOrEmpty(installFilePath) ? typeof(SDIProvider).Assembly : Assembly.LoadFrom(installFilePath);
			return Activator.CreateInstance(asm.GetType(productId, true), args);
		}
	}

	/// <summary>
	/// The product whose system configuration SysConfig reads, and where it is installed.
	/// </summary>
	public static class SysInfo
	{
		public static string SystemProductId
		{
			get { return typeof(PellavoSysConfig).FullName; }
		}

		public static string InstallFilePath
		{
			get { return typeof(PellavoSysConfig).Assembly.Location; }
		}
	}
}
