/*
 * Declares a view model with no members beyond its empty parameterless constructor.
 */
using Newtonsoft.Json;

namespace RoosterNews
{
	public class RoosterViewModel : BaseViewModel
	{
		public RoosterViewModel()
		{
		}
	}
}
