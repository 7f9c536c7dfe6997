/*
 * Holds one validation failure as field and message keys plus their texts. The texts are looked up
 * once through LanguageConfig.GetString during construction and are not refreshed afterwards.
 */
using System;
using System.Text;
using Belsavio.Globalization;

namespace Belsavio.Validation
{
    public class BeanFieldError
    {
        public String field = "";
        public String fieldKey = "";

        public String message = "";

        public String messageKey = "";
        public BeanFieldError(String fieldKey, String msgKey)
        {
            this.fieldKey = fieldKey;
            this.messageKey = msgKey;
            
            this.field = LanguageConfig.GetString(fieldKey);
            this.message = LanguageConfig.GetString(msgKey);
        }
    }
}
