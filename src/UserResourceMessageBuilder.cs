/*
 * Builds an SFSObject of resource amounts through chained setters, each storing one int under a
 * short key and returning the builder; the result is read from message.
 */
using Sfs2X.Entities.Data;



public class UserResourceMessageBuilder{

	public UserResourceMessageBuilder(){
		this.message = SFSObject.NewInstance ();
	}

	public ISFSObject message{get; private set;}

	public UserResourceMessageBuilder setDiamond(int diamonds){
		this.message.PutInt ("d", diamonds);
		return this;
	}

	public UserResourceMessageBuilder setFood(int foods){
		this.message.PutInt ("f", foods);
		return this;
	}

	public UserResourceMessageBuilder setGold(int golds){
		this.message.PutInt ("g", golds);
		return this;
	}

	public UserResourceMessageBuilder setPowerStone(int powerStone){
		this.message.PutInt ("ps", powerStone);
		return this;
	}
}
