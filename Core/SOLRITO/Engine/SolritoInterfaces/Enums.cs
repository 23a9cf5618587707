namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// Brennstofftype
    /// </summary>
    public enum BrstType
    {
        /// <summary>
        /// fest
        /// </summary>
        fest,

        /// <summary>
        /// flüssig
        /// </summary>
        fluessig,

        /// <summary>
        /// gasförmig
        /// </summary>
        gasfoermig,
    }

    /// <summary>
    /// Status der Anlage im KFK
    /// <item>
    /// 1=Feuerstätte aktiv
    ///</item>
    /// <item>
    /// 2=Feuerstätte trennung
    /// </item>
    /// <item>
    /// 3=Feuerstätte inaktiv
    ///</item>
    /// <item>
    /// 4=Feuerstätte ausstehend
    ///</item>
    /// <item>
    /// 5=Feuerstätte angelegt_vom_melder
    /// </item>
    /// <item>
    /// 6=Feuerstätte ausser_betrieb
    /// </item>
    /// <item>
    /// 7=Feuerstätte angelegt
    /// </item>
    /// <item>
    /// 9=Zweitfeuerstätte
    /// </item> 
    /// <item>
    /// 10=Untersagt
    /// </item>
    /// <item>
    /// 11=Außerbetrieb
    ///</item> 
    /// <item>
    /// 13=keine Feuerstätte 
    ///</item>
    /// </summary>
    public enum StatType
    {
        /// <summary>
        /// Feuerstätte aktiv
        /// </summary>
        Item1,

        /// <summary>
        /// Feuerstätte trennung
        /// </summary>
        Item2,

        /// <summary>
        /// Feuerstätte ausstehend
        /// </summary>
        Item4,

        /// <summary>
        /// Feuerstätte angelegt_vom_melder
        /// </summary>
        Item5,

        /// <summary>
        /// Zweitfeuerstätte
        /// </summary>
        Item10,

        /// <summary>
        /// Untersagt
        /// </summary>
        Item11,

        /// <summary>
        /// Außerbetrieb
        /// </summary>
        Item12,

        /// <summary>
        /// Feuerstätte ausser_betrieb
        /// </summary>
        Item6,

        /// <summary>
        /// Feuerstätte angelegt
        /// </summary>
        Item7,

        /// <summary>
        /// Zweitfeuerstätte
        /// </summary>
        Item9
    }
}
