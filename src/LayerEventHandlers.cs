/*
 * Declares a callback delegate that receives layers as one string plus a LayerStatus.
 */
using GeoSigmaDrawLib;

namespace IxnoNia;

public delegate void LayerSelectedNotifyWithStatusHandler(string layers, LayerStatus status);
