namespace NorbeMex._2008.core.constants
{
    /// <summary>
    /// 검사 데이터의 상태
    /// </summary>
    public enum NodeState
    {
        /// <summary> 이것은 Tree에서 에서 모든 하위 상태를 체크할때 이미 하위상태로 노멀,경고,불량이 설정되어 더 이상 하위 노드를 살필 필요가 없다는 것을 알려준다. </summary>
        UNKNOWN = -1,

        /// <summary> 정상 상태 단위계 : 녹색 </summary>
        NOMARL,

        /// <summary> 경고 상태 단위계 : 노란색 </summary>
        WARNING,

        /// <summary> 불량 상태 단위계 : 적색 </summary>
        FAIL,

        /// <summary> The bank has no measured data; below every other state, so it never wins a roll-up. </summary>
        HasNotChild = -2,
    }
}
