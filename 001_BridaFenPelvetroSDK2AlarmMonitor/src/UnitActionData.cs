/*
 * The constructor arguments are stored as given, so Indexes and the results list are the caller's
 * own instances, and later changes to them show through. HasIndexes is taken as passed rather than
 * worked out from Indexes.
 */
using System.Collections.Generic;
using BridaFen.PelvetroSDK2.AlarmAPI;

namespace BridaFen.PelvetroSDK2.AlarmMonitor
{
    internal class UnitActionData : IUnitActionData
    {
        public UnitActionData(UnitActionType actionType, bool hasIndexes, int[] indexes)
        {
            ActionType = actionType;
            HasIndexes = hasIndexes;
            Indexes = indexes;
        }

        public UnitActionType ActionType { get; private set; }

        public bool HasIndexes { get; private set; }

        public int[] Indexes { get; private set; }
    }

    internal class UnitActionDataResults : IUnitActionDataResults
    {
        public UnitActionDataResults(List<IUnitActionData> results)
        {
            UnitActionResults = results;
        }

        public List<IUnitActionData> UnitActionResults { get; private set; }
    }
}
