/*
 * Declares an empty class, so its instances carry no data or behavior.
 */
namespace Obsalin
{
	public class IndonetworkUserImages
	{
	}
}
