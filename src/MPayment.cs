/*
 * Wraps one payment product record whose product id is a dot-separated string, and reads the
 * payment method and type from fixed positions counted from the end of that id. Other getters
 * expose the product name, price, active flag, handler class, prefab and a nested data object, the
 * last also wrapped as DiamondItemData. Utils builds a map keyed by product id and narrows it
 * either by id prefix or to products whose method is one of the two in-app purchase methods in
 * Method.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class MPayment {

	public MPayment(ISFSObject payment)
	{
		this.payment = payment;
	}

	public ISFSObject payment {get;private set;}


	#region getters


	public string productId {
        get { return payment.GetUtfString(Params.KEY_PRODUCT_ID_STRING); }
	}

	/// <summary>
	/// Returns the second-to-last dot-separated token, so "a.b.ios.diamond.p1" gives "diamond". An
	/// id with a single token gives index -1 and throws IndexOutOfRangeException.
	/// </summary>
	public string paymentType {
        get {
			string[] token = productId.Split('.');
			int idx = token.Length - 2;
			return token[idx];
		}
	}

	/// <summary>
	/// Returns the third-to-last token, which is "ios" for the id above. The id needs at least
	/// three tokens.
	/// </summary>
	public string paymentMethod {
        get {
			string[] token = productId.Split('.');
			int idx = token.Length - 3;
			return token[idx];
		}
	}

	/// <summary>
	/// An exact, case-sensitive match against the two Method constants.
	/// </summary>
	public bool isIAP {
        get { return Method.METHOD_GOOGLE.Equals(paymentMethod) || Method.METHOD_APPLE.Equals(paymentMethod); }
	}


	public string productName {
		get{ return payment.GetUtfString(Params.KEY_PRODUCT_NAME_STRING);}
	}

	/// <summary>
	/// Turns whatever value is stored into text and parses that, so a price stored as an int, float
	/// or double is read alike.
	/// </summary>
	public float price {
        get { return float.Parse((payment.GetData(Params.KEY_PRICE_FLOAT).Data)+""); }
	}

	public ISFSObject data {
		get{ return payment.GetSFSObject(Params.KEY_DATA_SFSOBJECT);}
	}

	/// <summary>
	/// Builds a new wrapper around the same nested object on every read.
	/// </summary>
	public DiamondItemData newDiamondItemData {
		get{ return new DiamondItemData(data);}
	}

	public bool active {
		// Any value above 0 counts as active; 0 or a negative value does not.
		get{return payment.GetInt(Params.KEY_IS_ACTIVE_INT) > 0;}
	}

	public string clazz {
		get{ return payment.GetUtfString(Params.KEY_SERVER_HANDLE_CLASS_STRING);}
	}

	public string prefab {
        get {
			return payment.GetUtfString(Params.KEY_PREFAB_NAME_STRING);
		}
	}

	#endregion

	#region Utils
	public class Utils {
		public static Dictionary<string, MPayment> toDic(ISFSObject obj)
		{
			Dictionary<string, MPayment> retMap = new Dictionary<string, MPayment>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MPayment mPayment = new MPayment(obj.GetSFSObject(key));
				retMap.Add(mPayment.productId, mPayment);
			}
			return retMap;
		}


		/// <summary>
		/// Copies matching entries into a new dictionary and leaves originalDic unchanged; the
		/// match is a prefix test on the product id.
		/// </summary>
		public static Dictionary<string, MPayment> filterWithBundleId(Dictionary<string, MPayment> originalDic, string bundleId) {
			Dictionary<string, MPayment> filterDic = new Dictionary<string, MPayment>();
			foreach(KeyValuePair<string, MPayment> item in originalDic) {
				if (item.Key.StartsWith(bundleId)) {
					filterDic[item.Key] = item.Value;
				}
			}
			return filterDic;
		}

		public static Dictionary<string, MPayment> filterIAPList(Dictionary<string, MPayment> dic) {
			Dictionary<string, MPayment> retDic = new Dictionary<string, MPayment>();
			foreach (KeyValuePair<string, MPayment> item in dic) {
				if (item.Value.isIAP) {
					retDic[item.Key] = item.Value;
				}
			}
			return retDic;
		}
	}

    #endregion
    #region Params
    public class Params
    {
        public const string KEY_PRODUCT_ID_STRING = "id";
        public const string KEY_PRODUCT_NAME_STRING = "name";
        public const string KEY_PRICE_FLOAT = "price";
        public const string KEY_DATA_SFSOBJECT = "data";
        public const string KEY_IS_ACTIVE_INT = "act";
        public const string KEY_SERVER_HANDLE_CLASS_STRING = "clazz";
        public const string KEY_PREFAB_NAME_STRING = "prefab";
    }

	public class Method {
		public const string METHOD_GOOGLE = "google";
		public const string METHOD_APPLE = "ios";
	}

	public class Type {
		public const string TYPE_DIAMOND = "diamond";
		public const string TYPE_BUILDER = "builder";
	}

	public class DiamondItemData {
		public const string KEY_DIAMOND = "diamond";


		ISFSObject data;

		public DiamondItemData(ISFSObject data) {
			this.data = data;
		}

		public int diamond {
			get{ return data.GetInt(KEY_DIAMOND);}
		}
	}
    #endregion

}
