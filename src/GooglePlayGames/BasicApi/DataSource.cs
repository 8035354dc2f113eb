namespace GooglePlayGames.BasicApi
{
  /// <summary>
  /// From GoogleApiClient.java - indicates whether the caller is okay with
  /// reading cached-only data. Set it to CACHE_THEN_NETWORK to indicate that
  /// you're ok with reading cached data if available. Set it to NETWORK_ONLY to
  /// indicate that you only want fresh data from the network.
  /// </summary>
  public enum DataSource
  {
    /// <summary>
    /// ReadCacheOrNetwork is listed first, so it is the default value, 0.
    /// </summary>
    ReadCacheOrNetwork,
    ReadNetworkOnly,
  }
}
