/*
 * Declares a callback that receives a card identifier string and returns a boolean.
 */
using System;

namespace FitCentrum.CardReader
{
    interface ICardReaderCallable
    {
        bool callBack(String aCardId);
    }
}
