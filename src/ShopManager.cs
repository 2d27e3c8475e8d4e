/*
 * Chest helpers that take the prize table from getDataChest, choose one key uniformly at random
 * and return either that entry or its integer stored under the price key.
 */
using Sfs2X.Entities.Data;
public class ShopManager  {

	public static ISFSObject getDataChest (int typeChest)
	{
		return null;
	}

	public static ISFSObject getChestByRandom (int typeChest)
	{
		ISFSObject prizeData = getDataChest(typeChest);
		string[] keys = prizeData.GetKeys();
		int rand = UnityEngine.Random.Range(0, keys.Length);
		ISFSObject result = prizeData.GetSFSObject(keys[rand]);

		return result;
	}

	public static int getPriceChest (int typeChest)
	{
		ISFSObject prizeData = getDataChest(typeChest);
		string[] keys = prizeData.GetKeys();
		// Random.Range with integer bounds excludes the upper bound, so every key index can be
		// chosen.
		string rand = keys[UnityEngine.Random.Range(0, keys.Length)];
		ISFSObject result = prizeData.GetSFSObject(rand);
		return result.GetInt(PaymentItemData.price_FLOAT);
	}
}
