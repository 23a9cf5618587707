/*
 * Event arguments that carry a data transaction and a record of type T, both fixed at
 * construction.
 */
using System;

namespace MeldaVex.DBConnection;

public class PostEventArgs<T> : EventArgs
{
    public PostEventArgs(IDataTransaction transaction, T record)
    {
        Transaction = transaction;
        Record = record;
    }
    public IDataTransaction Transaction { get; }
    public T Record { get; }

}
