/*
 * Resolves exports from a shared MEF container, yielding default(T) while Container is still null.
 */
namespace SolreVex.Shell
{
	using System.ComponentModel.Composition.Hosting;

	public static class ServiceLocator
	{
		public static CompositionContainer Container;
		public static T GetInstance<T>()
		{
			if (Container == null) return default(T);
			return Container.GetExportedValue<T>();
		}
	}
}
