/*
 * Loads a hero's body prefab, four equipment prefabs, four sub-equipment prefabs and an animator
 * controller asynchronously from Resources, then builds a hero from them. addLoader creates a
 * Loader on a singleton component, whose constructor starts all ten requests, and puts it in a
 * list. Each frame Update polls every loader; a loader whose requests have all finished invokes
 * onLoadComplete with itself once, and is then dropped from the list. After completion,
 * createUIHero or createWorldHero instantiates the hero prefab and passes the loaded prefabs and
 * controller to the variant controller on it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class HeroResourceLoader : MonoBehaviour
{
	static HeroResourceLoader _instance;
	/// <summary>
	/// Creates a GameObject carrying this component on first access. A destroyed instance compares
	/// equal to null under Unity's operator, so it is then recreated.
	/// </summary>
	static public HeroResourceLoader instance { get { if (_instance == null) { var go = new GameObject ("HeroResourceLoader"); _instance = go.AddComponent<HeroResourceLoader> (); } return _instance; } }

	/// <summary>
	/// Loaders still being polled. Only Update reads and prunes this list.
	/// </summary>
	List<Loader> loaderList = new List<Loader> ();

	void Start ()
	{
	}

	/// <summary>
	/// Adds the loader.
	/// </summary>
	/// <returns>The loader.</returns>
	/// <param name="sfsHero">Sfs hero.</param>
	public Loader addLoader (SFSHero sfsHero, bool isUI = false)
	{
		// The requests are already running when the loader is returned. Completion is only
		// signalled from Update, so a listener added to onLoadComplete right after this call still
		// receives the event.
		var loader = new Loader (sfsHero, isUI);
		addLoader (loader);
		return loader;
	}

	public void addLoader (Loader loader)
	{
		loaderList.Add (loader);
	}

	void Update ()
	{
		// An index loop over the live Count lets an onLoadComplete listener call addLoader during
		// the pass without invalidating the iteration. The new loader is polled in the same pass.
		for (int i = 0; i < loaderList.Count; i++) {
			loaderList [i].update ();
		}

		// Pruning after the loop means a loader gets exactly one update in which it turns done and
		// fires its event before removal.
		loaderList.RemoveAll (obj => obj.isDone);
	}

	public class Loader
	{
		public class OnLoadComplete : UnityEvent<Loader>
		{
		}

		ResourceRequest heroRequest;
		ResourceRequest weaponRequest;
		ResourceRequest shieldRequest;
		ResourceRequest helmetRequest;
		ResourceRequest accessoryRequest;

		ResourceRequest subWeaponRequest;
		ResourceRequest subShieldRequest;
		ResourceRequest subHelmetRequest;
		ResourceRequest subAccessoryRequest;

		ResourceRequest animRequest;
		public readonly OnLoadComplete onLoadComplete = new OnLoadComplete ();
		bool isUI;
		SFSHero sfsHero;

		public Loader (SFSHero sfsHero, bool isUI = false)
		{
			this.isUI = isUI;
			this.sfsHero = sfsHero;
			// Paths are built from heroId and each slot's rarity. For example, heroId 3,
			// weaponRare 2 and isUI true give "Prefabs/Hero/Hero3/UI_Hero3" for the body and
			// "Prefabs/Hero/Hero3/0/2/UI_Weapon" for the weapon.
			var uiPrefix = isUI ? "UI_" : string.Empty;
			var path = "Prefabs/Hero/Hero" + sfsHero.heroId;
			var heroPath = path + "/" + uiPrefix + "Hero" + sfsHero.heroId;
			var weaponPath = path + "/0/" + sfsHero.weaponRare + "/" + uiPrefix + "Weapon";
			var shieldPath = path + "/1/" + sfsHero.armorRare + "/" + uiPrefix + "Shield";
			var helmetPath = path + "/2/" + sfsHero.helmetRare + "/" + uiPrefix + "Head";
			var accessoryPath = path + "/3/" + sfsHero.accessoryRare + "/" + uiPrefix + "Body";

			// Each sub part sits in the same slot folder and rarity folder as its main part,
			// differing only in the "Sub" file name.
			var subWeaponPath = path + "/0/" + sfsHero.weaponRare + "/" + uiPrefix + "SubWeapon";
			var subShieldPath = path + "/1/" + sfsHero.armorRare + "/" + uiPrefix + "SubShield";
			var subHelmetPath = path + "/2/" + sfsHero.helmetRare + "/" + uiPrefix + "SubHead";
			var subAccessoryPath = path + "/3/" + sfsHero.accessoryRare + "/" + uiPrefix + "SubBody";

			var heroAnimControllerPath = path + "/Anims/Hero" + sfsHero.heroId;
			// The UI build reads from a separate folder, e.g.
			// "Prefabs/Hero/Hero3/UI_Anims/UI_Hero3".
			if (isUI) {
				heroAnimControllerPath = path + "/UI_Anims/UI_Hero" + sfsHero.heroId;
			}

			heroRequest = Resources.LoadAsync (heroPath);

			weaponRequest = Resources.LoadAsync (weaponPath);
			shieldRequest = Resources.LoadAsync (shieldPath);
			helmetRequest = Resources.LoadAsync (helmetPath);
			accessoryRequest = Resources.LoadAsync (accessoryPath);

			subWeaponRequest = Resources.LoadAsync (subWeaponPath);
			subShieldRequest = Resources.LoadAsync (subShieldPath);
			subHelmetRequest = Resources.LoadAsync (subHelmetPath);
			subAccessoryRequest = Resources.LoadAsync (subAccessoryPath);

			animRequest = Resources.LoadAsync (heroAnimControllerPath);
		}

		/// <summary>
		/// Each getter casts the request's asset with as. The result is null before the request
		/// finishes, when nothing exists at the path, or when the asset has another type.
		/// </summary>
		public GameObject heroPrefab { get { return heroRequest.asset as GameObject; } }

		public GameObject weaponPrefab { get { return weaponRequest.asset as GameObject; } }

		public GameObject shieldPrefab { get { return shieldRequest.asset as GameObject; } }

		public GameObject helmetPrefab { get { return helmetRequest.asset as GameObject; } }

		public GameObject accessoryPrefab { get { return accessoryRequest.asset as GameObject; } }

		public GameObject subWeaponPrefab { get { return subWeaponRequest == null ? null : subWeaponRequest.asset as GameObject; } }

		public GameObject subShieldPrefab { get { return subShieldRequest.asset as GameObject; } }

		public GameObject subHelmetPrefab { get { return subHelmetRequest.asset as GameObject; } }

		public GameObject subAccessoryPrefab { get { return subAccessoryRequest.asset as GameObject; } }

		public RuntimeAnimatorController runtimeAnimatorController { get { return animRequest.asset as RuntimeAnimatorController; } }

		/// <summary>
		/// Gets a value indicating whether this <see cref="HeroResourceLoader.Loader"/> is done.
		/// </summary>
		/// <value><c>true</c> if is done; otherwise, <c>false</c>.</value>
		public bool isDone {
			get;
			private set;
		}

		/// <summary>
		/// Updates the load state and raises onLoadComplete once all requests are done.
		/// </summary>
		public void update ()
		{
			if (!isDone) {
				// Requires all ten requests to be done. Once true, the !isDone guard keeps it
				// latched, so onLoadComplete fires only once.
				isDone = heroRequest.isDone && animRequest.isDone && weaponRequest.isDone && shieldRequest.isDone && helmetRequest.isDone && accessoryRequest.isDone && subWeaponRequest.isDone && subShieldRequest.isDone && subHelmetRequest.isDone && subAccessoryRequest.isDone;
				if (isDone) {
					onLoadComplete.Invoke (this);
				}
			}
		}

		public GameObject createUIHero ()
		{
			// Call only after loading completes. The hero prefab must carry a
			// UIHeroVariantController. Each prefab assignment replaces an anchor immediately,
			// while the controller is applied on that component's first Update.
			var go = GameObject.Instantiate (heroPrefab);
			var bind = go.GetComponent<UIHeroVariantController> ();
			bind.weaponPrefab = weaponPrefab;
			bind.subWeaponPrefab = subWeaponPrefab;

			bind.shieldPrefab = shieldPrefab;
			bind.subShieldPrefab = subShieldPrefab;

			bind.helmetPrefab = helmetPrefab;
			bind.subHelmetPrefab = subHelmetPrefab;

			bind.accessoryPrefab = accessoryPrefab;
			bind.subAccessoryPrefab = subAccessoryPrefab;
			bind.runtimeAnimatorController = runtimeAnimatorController;
			return go;
		}

		public GameObject createWorldHero ()
		{
			// Same as createUIHero, but it binds a WorldHeroVariantController on the instantiated
			// hero.
			var go = GameObject.Instantiate (heroPrefab);
			var bind = go.GetComponent<WorldHeroVariantController> ();
			bind.weaponPrefab = weaponPrefab;
			bind.subWeaponPrefab = subWeaponPrefab;

			bind.shieldPrefab = shieldPrefab;
			bind.subShieldPrefab = subShieldPrefab;

			bind.helmetPrefab = helmetPrefab;
			bind.subHelmetPrefab = subHelmetPrefab;

			bind.accessoryPrefab = accessoryPrefab;
			bind.subAccessoryPrefab = subAccessoryPrefab;
			bind.runtimeAnimatorController = runtimeAnimatorController;
			return go;
		}
	}
}
