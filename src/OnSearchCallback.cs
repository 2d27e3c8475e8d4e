/*
 * Callback that receives a search's results as one SFS array.
 */
using Sfs2X.Entities.Data;

public interface OnSearchCallback
{
    void onSearchResult(ISFSArray arr);
}
