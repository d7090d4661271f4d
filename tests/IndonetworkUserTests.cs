/*
 * Checks that the site's snake_case JSON fills IndonetworkUser and its data object, because
 * JavaScriptSerializer matches JSON keys to member names.
 */
using System.Web.Script.Serialization;
using Obsalin;
using Xunit;

namespace Tests
{
	public class IndonetworkUserTests
	{
		[Fact]
		public void TheSiteJsonFillsTheUserDataByItsOwnNames()
		{
			// Images holds one empty object and showroom_address an empty one, so the test checks
			// only the count and that the address is present.
			string json = "{\"data\":{\"id\":7,\"name\":\"Toko\",\"has_phone\":true,\"is_phone_visible\":true,\"phone\":\"0812\",\"verification_status\":\"verified\",\"images\":[{}],\"showroom_address\":{}}}";

			IndonetworkUserData data = new JavaScriptSerializer().Deserialize<IndonetworkUser>(json).data;

			Assert.Equal(new object[] { 7, "Toko", true, true, "0812", "verified" }, new object[] { data.id, data.name, data.has_phone, data.is_phone_visible, data.phone, data.verification_status });
			Assert.Single(data.images);
			Assert.NotNull(data.showroom_address);
		}
	}
}
