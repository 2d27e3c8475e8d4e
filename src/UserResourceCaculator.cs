/*
 * Works out how much of a resource the user can still add, from a capacity and current amount that
 * the static factories read from SmartFoxConnection or UserController. remain is fixed at
 * construction as capacity minus current, and each result pairs an amount with whether it can be
 * bought.
 */
using Sfs2X.Entities.Data;
public class UserResourceCaculator
{
	public UserResourceCaculator(int maxCapacity, int currentValue){
		this.maxCapacity = maxCapacity;
		this.currentValue = currentValue;
		this.remain = this.maxCapacity - this.currentValue;
	}


	public int maxCapacity{get; private set;}
	public int currentValue{get; private set;}
	public int remain{get; private set;}


	/// <summary>
	/// From 1 to 99 the amount is that share of maxCapacity, truncated: max 500, current 300 and 25
	/// give 125, buyable since 125 &lt;= remain 200. 100 gives getFullStorage; other values log an
	/// error and return 0, not buyable.
	/// </summary>
	public CalValue getWithPercent(int percent){
		if (percent == 100)
			return getFullStorage();
		else if (percent > 0 && percent < 100) {
			//	%
			float pc = (float)percent / 100;
			
			int needed = (int) (this.maxCapacity * pc);
			bool canBuy = needed <= this.remain;
			
			return new CalValue(needed, canBuy);
		} else {
			UnityEngine.Debug.LogErrorFormat ("Calculator percent error: {0}", percent);
			return new CalValue(0, false);
		}
	}


	public class CalValue{

		public CalValue(int value, bool canBuy){
			this.value = value;
			this.canBuy = canBuy;
		}

		public int value{get; private set;}
		public bool canBuy{get; private set;}

		public override string ToString ()
		{
			return string.Format ("[CalValue: value={0}, canBuy={1}]", value, canBuy);
		}
		
	}

	/// <summary>
	/// Fills the remaining space: value is remain, buyable only when remain is above zero.
	/// </summary>
	public CalValue getFullStorage(){
		return new CalValue (this.remain, this.remain > 0);
	}

	public override string ToString ()
	{
		return string.Format ("[UserResourceCaculator: maxCapacity={0}, currentValue={1}, remain={2}]", maxCapacity, currentValue, remain);
	}





	#region static method

	public static UserResourceCaculator getGoldCalculator(){
		int max = SmartFoxConnection.goldQuota;
		int current = SmartFoxConnection.gold;

		return new UserResourceCaculator (max, current);
	}

	public static UserResourceCaculator getFoodCalculator(){
		int max = UserController.getUserFoodQuota(SmartFoxConnection.getMe());
		int current = UserController.getUserFood(SmartFoxConnection.getMe());

		return new UserResourceCaculator (max, current);
	}

	#endregion




}
