/// <summary>
/// Vault info dialog data. The constructor casts the building to VaultV2, and the title and note
/// come from the language classes. The prefab is picked by level band, and four rows each pair a
/// localized label, a fixed center token and the VaultV2 amount for gold, material, power stone and
/// tickets.
/// </summary>
public class VaultInfoDialogAdapter :  BaseInfoDialogAdapter
{
	/// <summary>
	/// Null when the building passed in is not a VaultV2. The title, the prefab path and every
	/// right cell read it, so those calls then throw.
	/// </summary>
	VaultV2 b;
	
	public VaultInfoDialogAdapter(BuildingV2 b)
	{
		this.b = b as VaultV2;
	}
	
	public override string getNote ()
	{
		return new NoteVaultInfo().getText();
	}
	
	public override string getTitle ()
	{
		return new TitleVaultInfo(b).getText();
	}
	
	public override string getBuildingPrefabPath ()
	{
		int level = b.level;
		int folder;
		// Levels fall into bands of 1–3, 4–6, 7–9 and 10 or more; level 8 gives
		// "Prefabs/Buildings/Vault/7/UI_Vault". Zero or a negative level falls to folder 1.
		if ( level >= 10)
		{
			folder = 10;	
		}
		else if ( level >= 7)
		{
			folder = 7;	
		}
		else if ( level >= 4 )
		{
			folder = 4;	
		}
		else 
		{
			folder = 1;	
		}
		
		return string.Format("Prefabs/Buildings/Vault/{0}/UI_Vault", folder);
	}
	
	public override string getInfoLine1Left ()
	{
		return new GoldVaultLanguage().getText();
	}
	
	public override string getInfoLine1Center ()
	{
		// Center cells return fixed tokens between & and ; and are not localized.
		return "&gVault;";
	}
	
	public override string getInfoLine1Right ()
	{
		// Concatenating with "" converts the amount to its string form. The same pattern gives the
		// material, power stone and ticket cells.
		return "" + b.getGoldVault(false);
	}
	
	public override string getInfoLine2Left ()
	{
		return new MaterialVaultLanguage().getText();
	}
	
	public override string getInfoLine2Center ()
	{
		return "&mVault;";
	}
	
	public override string getInfoLine2Right ()
	{
		return "" + b.getMaterialVault(false);
	}

	public override string getInfoLine3Left ()
	{
		return new PowerStoneVaultLanguage().getText();
	}
	
	public override string getInfoLine3Center ()
	{
		return "&psVault;";
	}
	
	public override string getInfoLine3Right ()
	{
		return "" + b.getPowerStoneVault(false);
	}

	public override string getInfoLine4Left ()
	{
		return new TicketVaultLanguage().getText();
	}
	
	public override string getInfoLine4Center ()
	{
		return "&ti;";
	}
	
	public override string getInfoLine4Right ()
	{
		return "" + b.getTicketVault(false);
	}
}
