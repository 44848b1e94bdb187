/*
 * Wraps a fixed map from string keys to last update times; its entries can still be changed.
 */
using System;
using System.Collections.Generic;

namespace GameTemplate
{
    public class LastUpdateResTime
    {
        public readonly Dictionary<string, DateTime> LastUpdateTime = new Dictionary<string, DateTime>();
    }
}
