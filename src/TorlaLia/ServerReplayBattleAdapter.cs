/*
 * A server battle adapter built from stored battle data, adding nothing.
 */
namespace TorlaLia {
    public class ServerReplayBattleAdapter : ServerBaseBattleDataAdapter {
        public ServerReplayBattleAdapter (BattleData battleData) : base (battleData) { }
    }
}
