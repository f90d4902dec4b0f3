/*
 * Fills the encyclopedia grid row by row for rows 1 to 17 of the container. It first refreshes the
 * four corner widgets of every row, then gives each widget in the left and right columns (children
 * 0 and 2 of a row) an evo level and branch from the data manager's ProgressBranches, refreshing
 * those whose evo exists. The left column uses the main branch and counts levels up from the row's
 * start key. The right column is filled from the row's branch dictionary, and rightEraParse
 * chooses the levels for its bottom slots. Two slots are hidden after both passes when the start
 * and end values call for it.
 */
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

public class UIEvoPedia : UIBaseWindow {
    // Widgets
    public GameObject evoContainer;

    // Initialization
    protected override void OnEnable()
    {
        RefreshWidgets();
    }

    // Refresh
    public void RefreshWidgets()
    {
        Transform wrapper;
        EvoDataManager evoManager = GameManager.Instance().GetEvoDataManager();

        // Reset all Evo widgets
        for (int evo = 1; evo <= 17; evo++)
        {
            // Child index equals the row number, so child 0 of the container is never read and the
            // container needs at least 18 children.
            wrapper = evoContainer.transform.GetChild(evo);
            // This first pass refreshes each corner with the evoLevel it already held; the second
            // loop assigns the new levels afterwards.
            wrapper.GetChild(0).GetChild(0).GetComponent<UIEvopediaWidget>().RefreshWidget(); // Left top
            wrapper.GetChild(0).GetChild(2).GetComponent<UIEvopediaWidget>().RefreshWidget(); // Left bot
            wrapper.GetChild(2).GetChild(0).GetComponent<UIEvopediaWidget>().RefreshWidget(); // Right top
            wrapper.GetChild(2).GetChild(2).GetComponent<UIEvopediaWidget>().RefreshWidget(); // Right bot
        }

        // Get widgets and assign Evos
        for (int evo = 1; evo <= 17; evo++)
        {
            wrapper = evoContainer.transform.GetChild(evo);

            // Left
            KeyValuePair<uint, uint> leftEra = evoManager.ProgressBranches[evo].Key;
            int totalEras = evoManager.ProgressBranches.Count;

            for (int a = 0; a < wrapper.GetChild(0).childCount; a++)
            {
                var entry = wrapper.GetChild(0).GetChild(a).gameObject.GetComponent<UIEvopediaWidget>();
                entry.branch = BranchType.MAIN;
                // Top slot a gets start + a; for example, start 3 gives levels 3, 4 and 5 across
                // three children.
                entry.evoLevel = (int) leftEra.Key + a; // Get evo specified in Json
                if (evoManager.GetEvo(evo, leftEra.Value, leftEra.Key + (uint) a) != null)
                {
                    entry.RefreshWidget();
                }
            }

            // The bottom column restarts from the same start level, so its slots get the same
            // levels as the top slots at the same positions.
            for (int b = 0; b < wrapper.GetChild(2).childCount; b++)
            {
                var entry = wrapper.GetChild(2).GetChild(b).gameObject.GetComponent<UIEvopediaWidget>();
                entry.branch = BranchType.MAIN;
                entry.evoLevel = (int) leftEra.Key + b; // Get evo specified in Json
                if (evoManager.GetEvo(evo, leftEra.Value, leftEra.Key + (uint) b) != null)
                {
                    // A slot refreshes only while start + b stays within Value; for example, start
                    // 3 and value 4 refresh b = 0 and 1 but not b = 2.
                    if (leftEra.Key + b <= leftEra.Value)
                        entry.RefreshWidget();
                }
            }

            if (leftEra.Key > 1) // We have entries on the top
                wrapper.GetChild(0).GetChild(0).gameObject.SetActive(false); // First entry will never be displayed

            if (leftEra.Key + 2 > leftEra.Value) // Second entry on bot is useless
                wrapper.GetChild(2).GetChild(1).gameObject.SetActive(false);

            // Right
            if (evoManager.ProgressBranches[evo].Value.ContainsKey(evo))
            {
                var rightEra = evoManager.ProgressBranches[evo].Value[evo];
                // rightEntities is read by position through NThElement, so the dictionary's order
                // decides which entry fills which slot.
                var rightEntities = evoManager.ProgressBranches[evo].Value;

                // Set when any top branch slot finds an evo; if none does, the bottom slots keep
                // the main-branch levels given in the left pass.
                bool marker = false;

                for (int a = 0; a < wrapper.GetChild(0).childCount; a++)
                {
                    var entry = wrapper.GetChild(0).GetChild(a).gameObject.GetComponent<UIEvopediaWidget>();
                    var _rightEra = rightEntities.NThElement((uint) a);
                    // Top slot a reads dictionary entry a and adds a to that entry's Key.Key for
                    // its level, while GetEvo is queried with the entry's own three values.
                    entry.evoLevel = (int) _rightEra.Key.Key + a; // Get evo specified in Json/
                    entry.branch = BranchType.BRANCH;

                    if (evoManager.GetEvo(_rightEra.Key.Key, _rightEra.Key.Value, _rightEra.Value) != null)
                    {
                        entry.RefreshWidget();
                        marker = true;
                    }
                }

                if (marker)
                {
                    for (int b = 0; b < wrapper.GetChild(2).childCount; b++)
                    {
                        var entry = wrapper.GetChild(2).GetChild(b).gameObject.GetComponent<UIEvopediaWidget>();
                        // A level of 0 from rightEraParse means nothing was found, and that slot
                        // is not refreshed.
                        entry.evoLevel = rightEraParse(rightEntities, evoManager, (uint) b); // Get evo specified in Json
                        entry.branch = BranchType.BRANCH;

                        if (entry.evoLevel != 0)
                        {
                            entry.RefreshWidget();
                        }
                    }
                }
            }

            // The branch refresh above may show these two slots again; the checks above hide them
            // once more where they hold no entry.
            if (leftEra.Key > 1)
                wrapper.GetChild(0).GetChild(0).gameObject.SetActive(false);
            if (leftEra.Key + 2 > leftEra.Value)
                wrapper.GetChild(2).GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Slot 0 takes entry 0's Key.Key when its evo exists. A later slot needs entry id's evo to
    /// exist, then takes entry id's Key.Key if entry id − 1 also exists, or entry id − 1's Key.Key
    /// if not. Any other case returns 0.
    /// </summary>
    private int rightEraParse(Dictionary<KeyValuePair<uint, uint>, uint> rightEntities, EvoDataManager evoManager, uint id)
    {
        if (id == 0)
        {
            var rightEra = rightEntities.NThElement(0);

            if (evoManager.GetEvo(rightEra.Key.Key, rightEra.Key.Value, rightEra.Value) != null)
            {
                return (int) rightEra.Key.Key;
            }
            else
            {
                return 0;
            }
        }

        var rightEra0 = rightEntities.NThElement(id - 1);
        var rightEra1 = rightEntities.NThElement(id);

        if (evoManager.GetEvo(rightEra1.Key.Key, rightEra1.Key.Value, rightEra1.Value) != null)
        {
            if (evoManager.GetEvo(rightEra0.Key.Key, rightEra0.Key.Value, rightEra0.Value) != null)
            {
                return (int) rightEra1.Key.Key;
            }
            else
            {
                return (int) rightEra0.Key.Key;
            }
        }
        else
        {
            return 0;
        }
    }
}
