/*
 * A one-method handler that is given an SFS array of data.
 */
using Sfs2X.Entities.Data;

public interface RecommendClanCallback
{
    void callback(ISFSArray arr);
}
