/*
 * Screens that a form opens by name rather than by class: a factory is registered under a key and
 * the caller asks for it with Require, which names the screen in its error when nothing is
 * registered. Partial: each area registers its own keys in its own part, through a field
 * initialiser that calls Register.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MiraLin
{
    public static partial class AppForms
    {
        private static Dictionary<string, Delegate> factories;

        private static Dictionary<string, Delegate> Factories
        {
            get { return factories ?? (factories = new Dictionary<string, Delegate>()); }
        }

        /// <summary>Registers (or replaces) the factory of a screen; returns true so a field initialiser can call it.</summary>
        public static bool Register(string key, Delegate factory)
        {
            Factories[key] = factory;
            return true;
        }

        /// <summary>The factory registered under key, of type T.</summary>
        public static T Require<T>(string key, string screenName) where T : class
        {
            Delegate factory;
            if (!Factories.TryGetValue(key, out factory) || !(factory is T))
            {
                throw new InvalidOperationException("The " + screenName + " screen is not available.");
            }
            return (T)(object)factory;
        }

        /// <summary>The import cost screen of a GRV.</summary>
        public const string ImportCost = "ImportCost";

        public delegate Form ImportCostFactory(bool isNew, double exchangeRate, double intTransport, string grvNumber, string poNumber, string grvDate, double grvTotal);

        private static readonly bool importCostRegistered = Register(ImportCost, new ImportCostFactory(
            (isNew, exchangeRate, intTransport, grvNumber, poNumber, grvDate, grvTotal) => new melvinix.frmImportCost
            {
                isNew = isNew,
                iExchangeRate = exchangeRate,
                iIntTransport = intTransport,
                iGRVNumber = grvNumber,
                iPONumber = poNumber,
                iGRVDate = grvDate,
                iGRVTotal = grvTotal
            }));
    }
}
