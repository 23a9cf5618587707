/*
 * Base for loaders: LoadDbConfiguration is required, while the post and commit hooks accept by
 * default and GetNextId returns -1 unless overridden.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
	public abstract class DbLoaderBase
	{
		public abstract void LoadDbConfiguration(IDbConnectionModul dbConn, IDbConfiguration config);

		public virtual bool DoAfterPost(TableDescription tableDescription, IRecBase record, IDataTransaction transaction)
		{
			return true;
		}

		public virtual bool DoBeforeCommit(IDataTransaction transaction)
		{
			return true;
		}

		public virtual void DoBeforeCloseConnection(IDbConnectionModul dbConnectionModul)
		{
		}

		public virtual int GetNextId(IDataTransaction trans)
		{
			return -1;
		}
	}
}
