using System.Collections.Generic;
using System.Resources;

namespace VDRNET.GUI
{

	/// <summary>
	/// Returns localized strings and caches one framework resource manager per resource name
	/// through weak references.
	/// </summary>
	public class ResourceManager
	{

		private IDictionary<string, System.WeakReference> _resourceManagers;

		/// <summary>
		/// Initializes a new instance of the <see cref="ResourceManager"/> class.
		/// </summary>
		public ResourceManager()
		{
			_resourceManagers = new Dictionary<string, System.WeakReference>();
		}

		/// <summary>
		/// Gets a string for the specified resource.
		/// </summary>
		/// <param name="resource">The resource.</param>
		/// <param name="key">The key.</param>
		public string GetString(string resource, string key)
		{
			// Resource names are relative to the VDRNET.GUI namespace. For example, "Global"
			// becomes "VDRNET.GUI.Global".
			resource = "VDRNET.GUI." + resource;
			System.WeakReference reference;
			if (!_resourceManagers.TryGetValue(resource, out reference))
			{
				reference = new System.WeakReference(CreateResourceManager(resource));
				_resourceManagers.Add(resource, reference);
			}

			// Target is read once, so a collection after this line cannot leave it null. If the
			// cached manager has been collected, a new one is created and stored in the existing
			// reference.
			System.Resources.ResourceManager resourceManager =
				(System.Resources.ResourceManager)reference.Target;
			if (resourceManager == null)
			{
				resourceManager = CreateResourceManager(resource);
				reference.Target = resourceManager;
			}
			return resourceManager.GetString(key);
		}

		/// <summary>
		/// Creates a resource manager.
		/// </summary>
		/// <param name="resource">The resource.</param>
		/// <returns>The ResourceManager.</returns>
		private System.Resources.ResourceManager CreateResourceManager(string resource)
		{
			// Resources are looked up in the assembly that contains this class.
			return new System.Resources.ResourceManager(resource, GetType().Assembly);
		}

	}

}
