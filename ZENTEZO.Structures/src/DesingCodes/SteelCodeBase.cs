/*
 * Extends the steel code base with a bolt distance setting, which each derived code must supply,
 * and five deflection limits: Live, LiveRoof, LiveAndDead, Consol and Crane. These start at 250,
 * 150, 250, 150 and 600. Each limit's setter accepts only values above zero. Otherwise it throws a
 * plain Exception whose Turkish message says the limit must exceed 0, and the stored limit stays
 * unchanged.
 */
using ZENTEZO.Structures.Connections.Connectors;
using BoltAnchorSizer = ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using System;

namespace ZENTEZO.Structures.DesingCodes;

public abstract partial class SteelCodeBase : CodeDesignerBase
{
    private float _deflectionLimit_Live = 250f;

    private float _deflectionLimit_LiveRoof = 150f;

    private float _deflectionLimit_LiveAndDead = 250f;

    private float _deflectionLimit_Consol = 150f;

    private float _deflectionLimit_Crane = 600f;

    /// <summary>
    /// Abstract, so each derived steel code supplies its own bolt distance setting.
    /// </summary>
    public abstract BoltAnchorSizer.BoltDistanceSetting BoltDistance { get; }

    internal SteelCodeBase()
    {
    }

    public SteelCodeBase(Structure yapı, CodeGroup group)
        : base(yapı, group)
    {
    }

    public float DeflectionLimit_Live
    {
        get
        {
            return _deflectionLimit_Live;
        }
        set
        {
            // Zero and negative limits are rejected: 0 or -250 throws, while 0.5 is accepted. The
            // other four setters apply the same check.
            if (value <= 0f)
            {
                throw new Exception("Sapma sınırı değeri, 0 dan büyük olmalıdır.");
            }

            _deflectionLimit_Live = value;
        }
    }

    public float DeflectionLimit_LiveRoof
    {
        get
        {
            return _deflectionLimit_LiveRoof;
        }
        set
        {
            if (value <= 0f)
            {
                throw new Exception("Sapma sınırı değeri, 0 dan büyük olmalıdır.");
            }

            _deflectionLimit_LiveRoof = value;
        }
    }

    public float DeflectionLimit_LiveAndDead
    {
        get
        {
            return _deflectionLimit_LiveAndDead;
        }
        set
        {
            if (value <= 0f)
            {
                throw new Exception("Sapma sınırı değeri, 0 dan büyük olmalıdır.");
            }

            _deflectionLimit_LiveAndDead = value;
        }
    }

    public float DeflectionLimit_Consol
    {
        get
        {
            return _deflectionLimit_Consol;
        }
        set
        {
            if (value <= 0f)
            {
                throw new Exception("Sapma sınırı değeri, 0 dan büyük olmalıdır.");
            }

            _deflectionLimit_Consol = value;
        }
    }

    public float DeflectionLimit_Crane
    {
        get
        {
            return _deflectionLimit_Crane;
        }
        set
        {
            if (value <= 0f)
            {
                throw new Exception("Sapma sınırı değeri, 0 dan büyük olmalıdır.");
            }

            _deflectionLimit_Crane = value;
        }
    }
}
