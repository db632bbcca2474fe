/*
 * Serializable pair linking a skin id to one material.
 */
using System;
using Skins;
using UnityEngine;

namespace Gameplay
{
    [Serializable]
    public class TerrainMaterial
    {
        public SkinId SkinId;

        public Material Material;
    }
}
