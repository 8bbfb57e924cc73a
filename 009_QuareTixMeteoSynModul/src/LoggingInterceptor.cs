/*
 * Castle DynamicProxy interceptor that logs every proxied call and reports it as Notice domain
 * events. It logs and raises the call description before the call runs, then logs and raises it
 * again with the result after the call returns.
 */
using System;
using System.Text;
using Castle.DynamicProxy;
using Castle.MicroKernel.ModelBuilder.Inspectors;
using QuareTix.MeteoSynModul;
using log4net;

public class LoggingInterceptor : IInterceptor
{
  public void Intercept(IInvocation invocation)
  {
      
      var log = LogManager.GetLogger(invocation.TargetType);
      try
      {
        StringBuilder sb = null;
        // Builds text such as Namespace.Type.Void Load(System.String)(abc, 5). The method part
        // comes from MethodInfo.ToString and so includes the return and parameter types. A null
        // argument appends nothing.
        sb = new StringBuilder(invocation.TargetType.FullName).Append(".").Append(invocation.Method).Append("(");
        for (int i = 0; i < invocation.Arguments.Length; i++)
        {
          if (i > 0)
          {
            sb.Append(", ");
          }
          sb.Append(invocation.Arguments[i]);
        }
        sb.Append(")");
        log.Debug(sb);
        var notice = new Notice();
        notice.Message = sb.ToString();
        DomainEvents.Raise(notice);
        invocation.Proceed();
        var notice2 = new Notice();
        notice2.Message = "Result of " + sb + " is: " + invocation.ReturnValue;
        DomainEvents.Raise(notice2);
        log.Debug("Result of "+sb + " is: " + invocation.ReturnValue);  
      }
      catch (Exception ex)
      {
          var notice = new Notice();
          notice.Message = ex.Message;
          DomainEvents.Raise(notice);
          log.Error(ex);
        // A bare throw rethrows the original exception with its stack trace, after the failure has
        // been reported and logged.
        throw;
      }
  }
}
