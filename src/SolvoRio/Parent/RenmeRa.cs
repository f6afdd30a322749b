/*
 * Holds one purchase request as public fields, which SolvoRio.Pay passes to the native pay call in
 * the order they are declared.
 */
namespace SolvoRio.Parent
{
	public class RenmeRa
	{
		public string zoneId;

		public string productId;

		public string productName;

		public int productPrice;

		public int exchangeRate = 1;

		public string extra;

		public RenmeRa(string zId, string pId, string pName, int pPrice, int exRate, string extr)
		{
			zoneId = zId;
			productId = pId;
			productName = pName;
			productPrice = pPrice;
			exchangeRate = exRate;
			extra = extr;
		}
	}
}
