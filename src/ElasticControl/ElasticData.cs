namespace ElasticControl
{
    /// <summary>
    /// 伸縮データ
    /// m_bFitElse: true = amplitude/offset, false = max/min.
    /// </summary>
    public class ElasticData
    {
        public double m_dStartX;        // 開始X
        public double m_dEndX;          // 終了X
        public double m_dWaveMax;       // 最大値
        public double m_dWaveMin;       // 最小値
        public double m_dAmplitude;     // 振幅
        public double m_dOffset;        // オフセット
        public bool m_bFitElse;         // 振幅／オフセット指定
    }
}
