/*
 * Hands out increasing record ids for one id range, seeded from the AKT_G column of the ANWENDER
 * row for that range. GetNextId loads the seed on first use and then increments in memory.
 * RefreshMaxId writes the next free value back once ids beyond the last stored one are in use.
 */
using System;
using LorleVel;
using MeldaVex.DBConnection;

namespace ZenveDex
{
    public class GlobalDbFunctions
    {

        /// <summary>
        /// -1 means not yet loaded.
        /// </summary>
        private int nextId = -1;
        

        public int NextId => nextId;


        public int GetNextId(IDataTransaction trans, short idRange)
        {
            if (NextId == -1)
            {
                InitializeNextId(trans, idRange);
            }

            if (NextId == -1)
            {
                throw new MhException("NextID wurde nicht initialisiert");
            }

            // Pre-increment: with a stored AKT_G of 100, successive calls return 101, 102 and so
            // on.
            return ++nextId;
        }



        public void SetNextId(int newId)
        {
            nextId = newId;
            if (lastStoredId == 0)
            {
                lastStoredId = newId;
            }
        }


        private int lastStoredId = 0;


        public void RefreshMaxId(IDataTransaction trans, short idRange)
        {
            if (NextId > lastStoredId && trans.UpdatesPending)
            {
                var queueFlag=trans.DisableQueuing();
                // Queuing is off so this update is not copied into the command queue; the previous
                // state is restored afterwards.
                if (trans.ExecuteCommand(new SqlCommand($"UPDATE ANWENDER SET AKT_G={NextId + 1} WHERE IDRange={idRange}"), false) == true)
                    lastStoredId = NextId + 1;
                trans.EnableQueuing(queueFlag);

            }
        }
        


        private void InitializeNextId(IDataTransaction trans, short idrange)
        {

            if (trans == null) return;

            var queueFlag=trans.DisableQueuing();

            var akt_g = trans.ExecuteScalar(
                "SELECT AKT_G FROM Anwender where IDRange = @Idrange".Replace("@Idrange", idrange.ToString()))
                as int?;

            trans.EnableQueuing(queueFlag);
            
            // Only a positive int result sets the seed. A null, zero or non-int value, or a
            // missing transaction, leaves nextId at -1, and GetNextId then throws.
            if (akt_g > 0) nextId = akt_g.Value;
        }
    }
}
