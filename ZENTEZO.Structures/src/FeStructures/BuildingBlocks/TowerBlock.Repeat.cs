/*
 * Groups building blocks into towers and sets each tower's elevation range.
 * CalssifyBlocksAndCombine visits the blocks in array order. A block with no tower joins one of
 * the towers this pass created, or starts a new tower when the P0 point of its first connected
 * frame lies on no block that already has a tower. CalculateTowers passes the remaining blocks to
 * TakeTowerBlocks while the next story in elevation order lines up with the lowest remaining base,
 * then takes Zmin, ZTaban and Zmax from each tower's blocks.
 */
using CoreApi.AutoSaving;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Grids;

using System;
using System.Collections.Generic;
using System.Linq;

using static System.Math;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks;

public partial class TowerBlock : AutoSavable
{
    internal int lantaviaöncelik = -1;
    public Story[] Katlar;
    double zmin;
    double ztaban;
    double zmax;
    public static void CalssifyBlocksAndCombine(BuildingBlock[] blocks)
    {
        // Only towers created during this pass are searched when attaching a block.
        TowerBlock[] tr = [];
        void hbirsey(BuildingBlock a, BuildingBlock[] b)
        {
            if (a.Tower == null)
            {
                if (IsOnExistingTower(a, b))
                {
                    for (int i = 0; i < tr.Length; i++)
                    {
                        TowerBlock item = tr[i];
                        // Equality between the elevation and the distance, both compared as float.
                        if ((float)item.Zmin == (float)a.EndNodeConnections.ConnectElements.Frames[0].P0().DistanceTo(a.PointInZmax(item.Zmin)))
                        {
                            a.Tower = item;
                            break;
                        }
                    }
                }
                else
                {
                    TowerBlock tower = TowerBlock.CreateFromBlock(a);
                    a.Tower = tower;
                    ZentezoApi.LogMessage(tr.Length);
                    tr = tr.Add(tower);
                }
            }

        }
        foreach (BuildingBlock a in blocks)
        {
            hbirsey(a, blocks);
        }
    }

    private static bool IsOnExistingTower(BuildingBlock block, BuildingBlock[] blocks)
    {
        // The point must lie both in the Z range and in the end shape of a block that already has
        // a tower.
        var x = block.EndNodeConnections.ConnectElements.Frames[0].P0();
        foreach (var item in blocks)
        {
            if (item.HasTower)
            {
                if (item.ContainsInZLevel((float)x.Z))
                {
                    if (item.EndShape.Contains(x))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public BuildingBlock GetTopBlock() => Blocks[^1];
    int GetLastStoryIndex()
    {
        int e = Blocks.Count();
        // An empty tower reports story index 0.
        return e == 0 ? 0 : Blocks[^1].MaxStoryIndex;
    }

    public static TowerBlock[] CalculateTowers(BuildingBlock[] blocks)
    {
        List<TowerBlock> towers = [];
        var blokl = blocks;
        while (blokl.Any())
        {
            // Before any tower has been added, starts from the first story.
            int kl = towers.Count == 0 ? -1 : towers[^1].GetLastStoryIndex();
            // If an existing tower reports a last story index of -1, no towers are returned at
            // all.
            if (kl == -1 && towers.Count > 0)
            {
                return [];
            }
            // With stories sorted by Zmin, index kl + 1 picks the story after the previous tower's
            // last one; for example, kl = 3 gives the fifth story.
            var story = StoryCollection.AllStories()
                .OrderBy(a => a.Zmin)
                .ElementAtOrDefault(
                kl + 1);
            if (story == null)
            {
                break;
            }

            // The loop ends when that story's Z is more than 0.1 from the lowest base elevation
            // among the remaining blocks.
            if (Abs(story.Z - blokl.Select(a => a.BaseShape.Z).Min()) > 0.1)
            {
                break;
            }
            // TakeTowerBlocks works through ref parameters, adding to towers and shrinking blokl.
            TakeTowerBlocks
                (ref towers, ref blokl);
            if (blokl.Length == 0) break;
        }
        foreach (var item in towers)
        {
            item.Zmin = item.Blocks.Min(a => a.BaseShape.Z);
            item.ZTaban = item.Blocks.Min(a => a.BaseShape.Z);
            item.Zmax = item.Blocks.Max(a => a.EndShape.Z);
        }
        return [.. towers];
    }
    internal void UpdateElevations()
    {
        // Takes the first block's base and the last block's end, whereas CalculateTowers takes the
        // min and max over all blocks.
        var blockssn = Blocks.FirstOrDefault();
        Zmin = blockssn.BaseShape.Z;
        var blocken = Blocks.LastOrDefault().EndShape;
        Zmax = blocken.Z;
    }

    public double Zmin { get => zmin; set => zmin = value; }

    public double ZTaban { get => ztaban; set => ztaban = value; }

    public double Zmax { get => zmax; set => zmax = value; }
    /// <summary>
    /// Only lantaviaöncelik is carried over from the block.
    /// </summary>
    static TowerBlock CreateFromBlock(BuildingBlock block) =>
            new() { lantaviaöncelik = block.lantaviaöncelik };
    public override string ToString()
    {
        return base.ToString();
    }
}
