namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// StoreFormEventHandler.
    /// </summary>
    /// <param name="sender">Sender Object.</param>
    /// <param name="e">StoreFormEventArgs.</param>
    /// <returns>Store Sucess.</returns>
    public delegate bool StoreFormEventHandler(object sender, StoreFormEventArgs e);
}
