namespace Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc
{
    internal enum Token_Type
    {
        /// <summary>
        /// No member is 0, so a default-initialised Token_Type matches no named value, not even
        /// NULL.
        /// </summary>
        NULL = -1,
        //分隔符
        DELIMITER = 1,
        //变量
        VARIABLE,
        //数字
        NUMBER,
        //命令
        COMMAND,
        //字符串
        STRING
    };

    /// <summary>
    /// 保留字token
    /// </summary>
    internal enum Token
    {
        NULL = -1, //非token
        //----------命令-------------//
        PRINT = 1,
        INPUT,
        //----------if&then-------------//
        IF,         //if
        THEN,
        ELSEIF,     //else if
        ELSE,       //else
        ENDIF,      //end if
        //----------for&next-------------//
        FOR,
        NEXT,
        TO,
        STEP,
        //----------while&do-------------//
        WHILE,
        DO,
        ENDWHILE,   //end while
        /// <summary>
        /// Pinned to 19, leaving 15 to 18 unassigned; FINISHED is 20 and END is 21.
        /// </summary>
        EOL = 19,   //end of line 行结束符
        FINISHED,   //程序结束
        END
    };

    /// <summary>
    /// for语句堆栈
    /// </summary>
    internal struct for_stack
    {
        public string varname;   // 控制变量名称
        public int target;     // 目标值
        public int loc;        // 循环回到的位置
        public int step;       // 步长
    };
}
